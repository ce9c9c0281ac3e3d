/// <summary>
/// Singleton that builds and holds the outing map's resource paths and queues their downloads. Init
/// reads the current map id and builds the prefab paths, including the map prefab for that id, plus
/// one image path per Sys.OutingSpot name. Until Init runs, ResourcePathData is null, so
/// ImgPathData, PrefabPathData and DownloadResource have nothing to read. DownloadResource queues,
/// under one tag, the BGM, the event reward list, the stop lesson and lesson partner dialogs, every
/// stored path and the outing sound cue sheet.
/// </summary>
public class OutingMapResourceManager
{
    /// <summary>
    /// {0:000} pads the map id to three digits; for example, map 7 gives
    /// "Prefab/3D/OutingSpotSel/OutingSpotSel_Map007.prefab".
    /// </summary>
    private const string Path_OutingSpotSel_Map = Path_3D + "OutingSpotSel_Map{0:000}.prefab";
    /// <summary>
    /// Filled with the map id padded to three digits, followed by a spot letter.
    /// </summary>
    private const string Path_OutingSpot_OutingSpot = "Img/OutingSpot/OutingSpot_{0:000}{1}.png";
    private const string Path_3D = "Prefab/3D/OutingSpotSel/";
    private const string Path_UI = "Prefab/UI/OutingSpotSel/";
    private static OutingMapResourceManager m_instance = null;

    // ==========================================================
    // Constructor
    // ==========================================================
    private OutingMapResourceManager()
    {
        // 何もしない
    }

    // ==========================================================
    // Property
    // ==========================================================
    public static OutingMapResourceManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = new OutingMapResourceManager();
            }

            return m_instance;
        }
    }

    public static void deleteInstance()
    {
        m_instance = null;
    }

    private void OnDestroy()
    {
        if (System.Object.ReferenceEquals(m_instance, this))
        {
            m_instance = null;
        }
    }

    public OutingMapResourcePathData ResourcePathData
    {
        get;
        private set;
    }

    public OutingMapResourcePathData.Img ImgPathData
    {
        get
        {
            return this.ResourcePathData.ImgPath;
        }
    }

    public OutingMapResourcePathData.Prefab PrefabPathData
    {
        get
        {
            return this.ResourcePathData.PrefabPath;
        }
    }

    // ==========================================================
    // Public
    // ==========================================================
    /// <summary>
    /// リソースパス一覧を生成します。
    /// </summary>
    public void Init()
    {
        int outingMapId = AppScene<AppSceneOutingMap>.Instance.OutingMapEventData.OutingMapId;
        // モデルリソースパス作成
        OutingMapResourcePathData.Prefab prefabPath = new OutingMapResourcePathData.Prefab
            (
                Path_UI + "OutingSpotSel.prefab",
                string.Format(Path_OutingSpotSel_Map, (outingMapId))
			    , Path_3D + "OutingSpotSel_Spot.prefab"
                , Path_UI + "OutingSpotSel_ReleaseCutin.prefab"
                , "Prefab/UI/Acting/Acting_ModeSel_Item.prefab"
            );

        // 画像パス作成
        int outingSpotNum = System.Enum.GetNames(typeof(Sys.OutingSpot)).Length;
        // One image per name in Sys.OutingSpot, so adding a name to that enum adds a path.
        string[] imgOutingSpotPaths = new string[outingSpotNum];
        for (int spotIndex = 0; spotIndex < outingSpotNum; ++spotIndex)
        {
            // Spot index 0 maps to 'A', 1 to 'B', and so on. For example, map 3 and index 1 give
            // "Img/OutingSpot/OutingSpot_003B.png".
            imgOutingSpotPaths[spotIndex] = string.Format(Path_OutingSpot_OutingSpot, outingMapId, System.Convert.ToChar(65 + spotIndex));
        }

        OutingMapResourcePathData.Img imgPath = new OutingMapResourcePathData.Img(imgOutingSpotPaths);

        // リソースパスデータ作成
        this.ResourcePathData = new OutingMapResourcePathData(prefabPath, imgPath);
    }

    /// <summary>
    /// リソースをダウンロードします。
    /// </summary>
    /// <param name="tagName"></param>
    public void DownloadResource(string tagName)
    {
        OutingMapEventData outingMapEventData = AppScene<AppSceneOutingMap>.Instance.OutingMapEventData;

        MonoSingleton<AppBgmManager>.Instance.MusicDownload();

        SysDownload.CreateGetEventRewardList(outingMapEventData.EventId, tagName);
        SysDownload.CreateDialogStopLesson(tagName);
        SysDownload.CreateDialogLessonPartnerAll(outingMapEventData.ProgramId, tagName);

        // リソースダウンロード
        SysDownload.Download(this.ResourcePathData.GetAllPaths(), tagName);

        SysDownload.Download(SysSound.GetOutingSe().cueSheetPath, tagName);
    }
}
