/*
 * Chooses background image paths for a program from its program_type, downloads them together with
 * the background prefab in a coroutine, and later instantiates that prefab and shows one of the
 * paths. The chosen list is kept in m_pathSets, so one of the Download coroutines must finish
 * before CreateInstancePrepBg is called on the same object. Types 4 to 8 read their list from a
 * per-event asset; other types use one fixed image with key 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MProgram;
using Comm.Core.Api.GenericObjects.Master.MEvent;

public class AppPreGBg
{
    public const string Path_Prefab = "Prefab/3D/Mypage/Prep_Bg.prefab";
    public const string Path_Img_Default = "Img/3D/Mypage/Prep_Bg.png";
    public const string Path_Img_DigestEvent = "Img/StoryBg01/StoryBg01_004_01.png";
    public const string Path_Img_Week = "Img/StoryBg01/StoryBg01_028_01.png";
    /// <summary>
    /// {0:000} pads the event's resource number to three digits, e.g. 7 gives "PreBg001_007.asset".
    /// </summary>
    public const string Path_Asset = "ScriptableObject/PreBg/PreBg001_{0:000}.asset";

    private const int Default_Key = 0;

    /// <summary>
    /// Shared by the download and create methods; starts empty and is replaced only when a branch
    /// produces a new list.
    /// </summary>
    private List<PreBgDataScriptableObject.PathSet> m_pathSets = new List<PreBgDataScriptableObject.PathSet>();

    public IEnumerator DownloadPreBg(int program_id, string tagName)
    {
        // SysMaster must return a program for program_id, since program_type is read without a
        // null check.
        MProgramObject m_program = SysMaster.GetProgramObject(program_id);

        switch (m_program.program_type)
        {
            case 1:
                m_pathSets = new List<PreBgDataScriptableObject.PathSet>();
                m_pathSets.Add(new PreBgDataScriptableObject.PathSet(
                                                                    Default_Key,
                                                                    Path_Img_Default));
                break;

            case 2:
                m_pathSets = new List<PreBgDataScriptableObject.PathSet>();
                m_pathSets.Add(new PreBgDataScriptableObject.PathSet(
                                                                    Default_Key,
                                                                    Path_Img_Week));
                break;

            case 3:
                m_pathSets = new List<PreBgDataScriptableObject.PathSet>();
                m_pathSets.Add(new PreBgDataScriptableObject.PathSet(
                                                                    Default_Key,
                                                                    Path_Img_DigestEvent));
                break;
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                // m_pathSets is left as the previous call set it if no event exists, the download
                // reports an error or the asset does not load.
                MEventObject m_event = SysMaster.GetEventObject(program_id);
                if (m_event != null)
                {
                    string path_asset = string.Format(Path_Asset, m_event.event_resource_no);

                    AppResourceManager.Request req =
                                AppResourceManager.Download(
                                    path_asset,
                                    tagName);
                    // Polls once per frame until the request finishes, because the asset must be
                    // loaded before its path list can be read.
                    while (req.IsDone == false)
                    {
                        yield return null;
                    }

                    if (req.IsError == false)
                    {
                        PreBgDataScriptableObject ds =
                            AppResourceManager.Load<PreBgDataScriptableObject>(path_asset, "Digest");

                        if (ds != null)
                        {
                            m_pathSets = ds.GetDict();
                        }
                    }
                }
                break;
            // Unlisted types get the default image, like type 1.
            default:
                m_pathSets = new List<PreBgDataScriptableObject.PathSet>();
                m_pathSets.Add(new PreBgDataScriptableObject.PathSet(
                                                                    Default_Key,
                                                                    Path_Img_Default));
                break;
        }

        // Each download request is yielded in turn: the prefab first, then every image path in
        // list order.
        yield return AppResourceManager.Download(Path_Prefab, tagName);

        if (m_pathSets != null)
        {
            // A null list skips the image downloads, but the prefab has still been requested.
            int count = m_pathSets.Count;
            for (int ii = 0; ii < count; ii++)
            {
                PreBgDataScriptableObject.PathSet set = m_pathSets[ii];
                yield return
                    AppResourceManager.Download(
                                        set.Path,
                                        tagName);
            }
        }
    }

    public IEnumerator DownloadLessonBg(int program_id, string tagName)
    {
        MProgramObject m_programObject = SysMaster.GetProgramObject(program_id);

        // Only types 4 to 8 use the event asset here; types 1 to 3 and any other value all get the
        // weekly image, unlike DownloadPreBg.
        switch (m_programObject.program_type)
        {
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                MEventObject m_event = SysMaster.GetEventObject(program_id);
                if (m_event != null)
                {
                    string path_asset = string.Format(Path_Asset, m_event.event_resource_no);

                    AppResourceManager.Request req =
                                AppResourceManager.Download(
                                    path_asset,
                                    tagName);
                    while (req.IsDone == false)
                    {
                        yield return null;
                    }

                    if (req.IsError == false)
                    {
                        PreBgDataScriptableObject ds =
                            AppResourceManager.Load<PreBgDataScriptableObject>(path_asset, "Digest");

                        if (ds != null)
                        {
                            m_pathSets = ds.GetDict();
                        }
                    }
                }
                break;
            case 1:
            case 2:
            case 3:
            default:
                // Replaces whatever earlier calls left with the weekly image.
                m_pathSets = new List<PreBgDataScriptableObject.PathSet>();
                m_pathSets.Add(new PreBgDataScriptableObject.PathSet(
                                                                    Default_Key,
                                                                    Path_Img_Week));
                break;
        }

        yield return AppResourceManager.Download(Path_Prefab, tagName);

        if (m_pathSets != null)
        {
            int count = m_pathSets.Count;
            for (int ii = 0; ii < count; ii++)
            {
                PreBgDataScriptableObject.PathSet set = m_pathSets[ii];
                yield return
                    AppResourceManager.Download(
                                        set.Path,
                                        tagName);
            }
        }
    }

    public void CreateInstancePrepBg(string tagName)
    {
        GameObject go = AppUIManager.CreateInstancePanel(Path_Prefab, tagName);
        // Places the panel 500 units along local z, the same offset in both overloads.
        go.gameObject.transform.localPosition = new UnityEngine.Vector3(0.0f, 0.0f, 500.0f);
        PrepBg prepBg = go.GetComponent<PrepBg>();
        // Uses the first path whatever its Id; with an empty list SetBg is never called.
        if (m_pathSets != null && m_pathSets.Count > 0)
        {
            prepBg.SetBg(m_pathSets[0].Path, tagName);
        }
    }

    public void CreateInstancePrepBg(int id, string tagName)
    {
        GameObject go = AppUIManager.CreateInstancePanel(Path_Prefab, tagName);
        go.gameObject.transform.localPosition = new UnityEngine.Vector3(0.0f, 0.0f, 500.0f);
        PrepBg prepBg = go.GetComponent<PrepBg>();

        // A single entry is used whatever id is passed; otherwise the first entry whose Id equals
        // id wins, e.g. Ids 0, 1, 2 with id 1 selects the second path, and no match leaves SetBg
        // uncalled.
        if (m_pathSets != null && m_pathSets.Count == 1)
        {
            prepBg.SetBg(m_pathSets[0].Path, tagName);
        }
        else if (m_pathSets != null && m_pathSets.Count > 0)
        {
            int count = m_pathSets.Count;

            for (int ii = 0; ii < count; ii++)
            {
                PreBgDataScriptableObject.PathSet set = m_pathSets[ii];
                if (set.Id == id)
                {
                    prepBg.SetBg(set.Path, tagName);
                    return;
                }
            }
        }
    }
}
