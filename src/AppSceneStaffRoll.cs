/*
 * Runs the staff roll scene. FromNext stores the section id from the incoming arguments in
 * SceneData, and both resource paths are built from that id. DownloadResource queues the main
 * prefab and the data asset. Once the asset arrives, its callback queues the BGM files and the
 * animation prefabs. Init waits for the dialog strings, turns AppIdleTimerDisabled on, creates the
 * main prefab and picks its main script by section. UpdateStart then starts that script, and
 * UnloadResource turns the idle timer back off and releases everything tagged TagName.
 */
using System.Collections;
using System.Collections.Generic;
using PrideRia;
using UnityEngine;

public class AppSceneStaffRoll : AppScene<AppSceneStaffRoll>, IAppScene
{
    public const string TagName = "StaffRoll";
    /// <summary>
    /// {0:00} pads the section id to two digits, so section 2 resolves to StaffRoll02.prefab.
    /// PathAsset formats the same way.
    /// </summary>
    private readonly string PathMain = "Prefab/UI/StaffRoll/StaffRoll{0:00}.prefab";
    public readonly string PathAsset = "ScriptableObject/StaffRoll/Staffroll_{0:00}.asset";

    public StaffRollMain MainScript { get; private set; }

    /// <summary>
    /// Only FromNext sets this. Until then it is null, so GetPathMain and GetPathAsset return empty
    /// strings.
    /// </summary>
    public StaffRollSceneData SceneData { get; private set; }
    public class StaffRollSceneData
    {
        public int sectionId;
        public List<KeyValuePair<string, object>> args;
    }

    /*
     * path_設定
     */
    private string getPathMain(int sectionId_)
    {
        return string.Format(this.PathMain, sectionId_);
    }

    private string getPathAsset(int sectionId_)
    {
        return string.Format(this.PathAsset, sectionId_);
    }

    public string GetPathMain()
    {
        string ret = string.Empty;
        if (SceneData != null)
        {
            ret =  this.getPathMain(SceneData.sectionId);
        }
        return ret;
    }

    public string GetPathAsset()
    {
        string ret = string.Empty;
        if (SceneData != null)
        {
            ret = this.getPathAsset(SceneData.sectionId);
        }
        return ret;
    }


    protected override void onAwake()
    {
        this.transform.gameObject.AddComponent<TouchManager>();
    }

    /*
     * 外部インターフェース実装
     */
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
        // A new SceneData is made even when args is null; sectionId then stays 0 and args stays
        // null.
        SceneData = new StaffRollSceneData();

        if (args == null)
        {
            return;
        }

        SceneData.args = new List<KeyValuePair<string, object>>();

        foreach (var data in args)
        {
            switch (data.Key)
            {
                case "sectionId":
                    // The value must be a boxed int, because the cast throws for any other type.
                    SceneData.sectionId = (int)data.Value;
                    break;
            }
            // Every entry, sectionId included, is kept in args in the dictionary's enumeration
            // order.
            SceneData.args.Add(data);
        }
    }

    public void FromJump(AppScreen.ScreenType screen)
    {
        App.Assert(false, "FromJumpが未設定");
    }

    public void FromBack(int enumId)
    {
        App.Assert(false, "FromBackが未設定");
    }

    public void UnloadResource()
    {

        // Reverses the On call made in Init, then frees all resources loaded under TagName.
        AppIdleTimerDisabled.Off();

        AppTagManager.ReleaseTags(TagName);
    }

    public IEnumerator DownloadResource()
    {
        /*
         * メインシーン指定してるやつ
         */
        download(this.GetPathMain());

        /*
         * アセット情報を読む感じ？
         */
        download(this.GetPathAsset(), (path_) =>
        {
            // The asset can only be loaded after its download completes, so the BGM and prefab
            // downloads are queued from inside this callback. A missing asset queues nothing more.
            StaffRollDataScriptableObject asset = AppResourceManager.Load<StaffRollDataScriptableObject>(path_, TagName);

            if (asset == null)
            {
                return;
            }

            this.downloadBGM(asset);
            this.downloadPrefab(asset);

        });
        // The coroutine only queues downloads and yields one frame; it does not wait for them
        // here.
        yield return null;
    }

    private void downloadBGM(StaffRollDataScriptableObject asset_)
    {
        int bgmListNum = asset_.bgmList.Length;
        for (int i = 0; i < bgmListNum; ++i)
        {
            StaffRollBGMData bgm = asset_.bgmList[i];
            this.soundDownload(bgm.path, bgm.streaming);
        }
    }

    private void downloadPrefab(StaffRollDataScriptableObject asset_)
    {
        int prefabListNum = asset_.prefabList.Length;
        for (int i = 0; i < prefabListNum; ++i)
        {
            StaffRollPrefabData prefab = asset_.prefabList[i];
            // Entries with an empty resourcePath are skipped.
            if (prefab.resourcePath.Length <= 0)
            {
                continue;
            }
            this.download(prefab.resourcePath);
        }
    }

    /// <summary>
    /// 何故か多いので
    /// </summary>
    /// <param name="path_"></param>
    private void soundDownload(string path_, bool streaming_)
    {
        // For a path of bgm01 this downloads Sound/bgm01.acb, and for streaming BGM also
        // Sound/bgm01.awb.
        string path = string.Format("Sound/{0}", path_);

        this.download(path + ".acb");

        if (streaming_)
        {
            this.download(path + ".awb");    
        }
    }

    private void download(string path_, System.Action<string> del_ = null)
    {
        AppResourceManager.Download(path_, TagName, del_);
    }

    /*
     * 初期化処理
     */
    public IEnumerator Init()
    {
        //ダイアログ解放
        FixedStringManager.Instance.LoadCategoryAsync(FixedStringAppCategory.ID.Dialog);

        // Checks once per frame until the dialog string category has loaded.
        while (!FixedStringManager.Instance.IsLoaded(FixedStringAppCategory.ID.Dialog))
        {
            yield return null;
        }

        //スリープ禁止
        AppIdleTimerDisabled.On();

        //メイン作成
        GameObject mainObj = AppUIManager.CreateInstance(this.getPathMain(this.SceneData.sectionId), App.UI.Main, TagName);
        // Section 2 uses StaffRollAnimationMain. Every other section uses StaffRollSimpleMain,
        // including 0 when no sectionId was passed. The chosen component must be on the created
        // prefab, and this relies on FromNext having set SceneData.
        switch(this.SceneData.sectionId)
        {
            case 2:
                this.MainScript = mainObj.GetComponent<StaffRollAnimationMain>();
                break;
            default:
                this.MainScript = mainObj.GetComponent<StaffRollSimpleMain>();
                break;
        }
        //ここでアセット情報とやりとり
        this.MainScript.onAwake();
        yield return null;
    }

    public void UpdateStart()
    {
        // Requires Init to have set MainScript first.
        this.MainScript.onStart();
    }
}
