/*
 * Loads and unloads audio cue sheets, keeping one AppCueSheet per loaded sheet on its own child
 * GameObject in a dictionary keyed by sheet name. addCueSheetList registers a sheet with CriAtom
 * and caches it, and getCueSheet only looks one up. The removal methods unregister a sheet from
 * CriAtom, destroy its GameObject and drop its entry. Sheets judged common by isCommonCueSheet are
 * kept by removeCueSheet and by RemoveCueSheet(false).
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;


public class AppCueSheetManager : MonoSingleton<AppCueSheetManager>
{
    // acfファイル名
    private const string Mankai_acf = "mankai.acf";

    // プラットフォーム名
    private const string PlatformDir = "";

    Dictionary<string, AppCueSheet> m_cueSheetDic = new Dictionary<string, AppCueSheet>();

    protected override void onAwake()
    {
        init();
    }

    void init()
    {
        // Reuses a CriAtom already on this object; the ACF file and dontDestroyOnLoad are set only
        // when the component is added here.
        CriAtom atom = this.gameObject.GetComponent<CriAtom>();

        if (atom == null)
        {
            atom = this.gameObject.AddComponent<CriAtom>();
            atom.acfFile = Mankai_acf;
            atom.dontDestroyOnLoad = true;
        }

        // Adds the basic SE holder beside the manager; its CreateCueSheet still has to be called
        // before it plays anything.
        this.transform.gameObject.AddComponent<AppBasicCueSheet>();
    }

    #region public

    public AppCueSheet addCueSheetList(string cueSheetName, bool androidUseLowLatencyVoicePool_ = false, string path = null, CriFsBinder binder_ = null)
    {
        // A cached sheet is returned as is, and the path, voice pool and binder arguments are
        // ignored.
        bool result = m_cueSheetDic.ContainsKey(cueSheetName);
        if (result == true)
        {
            return m_cueSheetDic[cueSheetName];
        }

        string basePath = string.Empty;
        // Without a path, the sheet name serves as the relative path: name "Se01" gives
        // PathPrivate + "resource/sound/se01.acb".
        basePath = basePath + (path != null ? path : cueSheetName);

        string acbPath = basePath + ".acb";
        string awbPath = basePath + ".awb";

        // Only the relative part is lowercased; PathPrivate is prepended afterwards unchanged.
        awbPath = awbPath.ToLower();
        acbPath = acbPath.ToLower();

        awbPath = AppAssetManager.PathPrivate + "resource/sound/" + awbPath;
        acbPath = AppAssetManager.PathPrivate + "resource/sound/" + acbPath;

        // Only the .acb file is checked. On a miss nothing is created or cached, and the caller
        // gets null.
        if(!File.Exists(acbPath))
        {
            return null;
        }

        GameObject go = new GameObject(cueSheetName);
        go.transform.parent = transform;
        AppCueSheet cueSheet = go.AddComponent<AppCueSheet>();


        CriAtom.AddCueSheet(cueSheetName, acbPath, awbPath, binder_);

        
        cueSheet.Init(cueSheetName, androidUseLowLatencyVoicePool_);

        m_cueSheetDic.Add(cueSheetName, cueSheet);

        return cueSheet;
    }
    public void removeCueSheet(string cueSheetName)
    {
        if (isCommonCueSheet(cueSheetName) == false)
        {
            removeCueSheetExecute(cueSheetName);
        }
    }

    //全リソースを削除
    public void RemoveCueSheet(bool isAll)
    {
        // Keys are copied first because removeCueSheetExecute removes entries, and changing a
        // Dictionary while enumerating it throws InvalidOperationException.
        string[] keyList = new string[m_cueSheetDic.Count];
        m_cueSheetDic.Keys.CopyTo(keyList,0);

        for (int i = keyList.Length, j = 0; j < i; ++j)
        {
            var key = keyList[j];
            if ((isCommonCueSheet(key) == false)
                || isAll)   //共通のBGMとかSEを削除しているということは初期化なので削除すべきだろうという事情
            {
                removeCueSheetExecute(key);
            }
        }
    }


    public AppCueSheet getCueSheet(string cueSheetName)
    {
        bool result = m_cueSheetDic.ContainsKey(cueSheetName);
        if (result == false)
        {
            return null;
        }

        return m_cueSheetDic[cueSheetName];
    }

    #endregion //public

    #region private
    bool isCommonCueSheet(string cheSheetName)
    {
        //共通BGM
        if (SysSound.GetBasicBgm().cueSheetName == cheSheetName)
        {
            return true;
        }
        //共通Voice
        if (SysSound.GetBasic().cueSheetName == cheSheetName)
        {
            return true;
        }
        //いけねっ
        if (SysSound.GetPartVoiceIsuke().cueSheetName == cheSheetName)
        {
            return true;
        }
        //ジュークボックス場合
        int bgm1 = AppSaveDataManager.GetInt(SysOption.localKeyJukebox1, 0);
        int bgm2 = AppSaveDataManager.GetInt(SysOption.localKeyJukebox2, 0);
        int bgm3 = AppSaveDataManager.GetInt(SysOption.localKeyJukebox3, 0);
        if (SysSound.GetMusic(bgm1).cueSheetName == cheSheetName)
        {
            return true;
        }
        if (SysSound.GetMusic(bgm2).cueSheetName == cheSheetName)
        {
            return true;
        }
        if (SysSound.GetMusic(bgm3).cueSheetName == cheSheetName)
        {
            return true;
        }
        return false;
    }

    void removeCueSheetExecute(string cueSheetName)
    {
        if (string.IsNullOrEmpty(cueSheetName))
        {
            return;
        }

        // CriAtom removal runs even when the name is not in the dictionary; the GameObject and
        // entry are removed only if present.
        CriAtom.RemoveCueSheet(cueSheetName);

        bool result = m_cueSheetDic.ContainsKey(cueSheetName);
        if (result)
        {
            AppCueSheet cueSheet = m_cueSheetDic[cueSheetName];
            Destroy(cueSheet.gameObject);
            m_cueSheetDic.Remove(cueSheetName);
        }
    }

    #endregion
}
