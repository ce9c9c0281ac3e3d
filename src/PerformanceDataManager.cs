/*
 * Bundles the data, download and load managers for one performance, all built from the same
 * PerformanceData and tag. The constructor without a parent object creates no load manager, so
 * Load returns null. The constructors taking card ids with a parent, or test character entries
 * with a parent, create all three.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master;

public class PerformanceDataManager
{
    public PerformanceDataManager(int theaterId_, int[] cardIdList_, string tagName_)
    {
        m_data = new PerformanceData(theaterId_, cardIdList_, tagName_);
        m_download = new PerformanceDownloadManager(m_data, tagName_);
    }

    public PerformanceDataManager(int theaterId_, int[] cardIdList_, GameObject parent, string tagName_)
    {
        m_data = new PerformanceData(theaterId_, cardIdList_, tagName_);
        m_download = new PerformanceDownloadManager(m_data, tagName_);
        m_load = new PerformanceLoadManager(m_data, parent, tagName_);
    }

    /// <summary>
    /// Test character variant: the load manager also receives the character list.
    /// </summary>
    public PerformanceDataManager(int theaterId_, PerformanceTestMain.Charactor[] charaList_, GameObject parent, string tagName_)
    {
        m_data = new PerformanceData(theaterId_, charaList_, tagName_);
        m_download = new PerformanceDownloadManager(m_data, tagName_);
        m_load = new PerformanceLoadManager(m_data, charaList_, parent, tagName_);
    }

    public PerformanceData Data {get{return m_data;}}
    public PerformanceDownloadManager Download {get{return m_download;}}
    public PerformanceLoadManager Load {get{return m_load;}}
    PerformanceData m_data;
    PerformanceDownloadManager m_download;
    PerformanceLoadManager m_load;
}
