/*
 * Singleton that owns the unit-selection data for its tag: onAwake creates the data object,
 * DownloadList gathers the asset paths to fetch, and Create runs the data coroutine and then loads
 * the card icon prefab.
 */
using Comm.Core.Api.GenericObjects.Others;
using PrideRia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ArbeitUnitSelDataManager : MonoSingleton<ArbeitUnitSelDataManager> {

    private ArbeitUnitSelData m_data = null;
    private string m_tagName = "ArbeitUnitSel";

    public ArbeitUnitSelData Data { get { return m_data; } }
    public GameObject IconPrefab { get; private set; }

    protected override void onAwake()
    {
        m_data = new ArbeitUnitSelData(m_tagName);
    }

    /// <summary>
    /// Can run before Create, because the icon path methods read user and master state directly.
    /// </summary>
    public string[] DownloadList()
    {
        List<string> downloadList = new List<string>();
        downloadList.Add("Prefab/UI/CardIcon/CardIcon.prefab");
        downloadList.AddRange(ArbeitUnitSelData.Paths);
        downloadList.AddRange(m_data.GetPathItemIcons());
        downloadList.AddRange(m_data.GetPathTalkCompIcons());
        return downloadList.ToArray(); 
    }

    /// <summary>
    /// Forwards each value the data coroutine yields, then loads the icon prefab and yields true.
    /// </summary>
    public IEnumerator Create()
    {
        IEnumerator corutine = m_data.Create();
        while (corutine.MoveNext())
        {
            yield return corutine.Current;
        }
        IconPrefab = AppResourceManager.Load<GameObject>("Prefab/UI/CardIcon/CardIcon.prefab", m_tagName);
        yield return true;
    }
}
