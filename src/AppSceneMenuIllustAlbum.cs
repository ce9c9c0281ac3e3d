/*
 * Prepares the illustration album scene. DownloadResource queues the three album prefabs plus two
 * story images per album entry the user owns, all under one shared tag. Init waits for two string
 * categories to load, instantiates the album and zoom prefabs, and sorts the user's album ids into
 * four tab lists, each with a hidden holder object. The tab, item-set and item components read
 * those public lists and holders, so they rely on Init having run. UnloadResource releases
 * everything under the tag, and UpdateStart hands control to the album's main component.
 */
using Comm.Api;
using Comm.Core.Api.GenericObjects.Master.MIllustAlbum;
using Comm.Core.Api.GenericObjects.User;
using PrideRia;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AppSceneMenuIllustAlbum : AppScene<AppSceneMenuIllustAlbum>, IAppScene
{

    /// <summary>
    /// 画面タイプ
    /// </summary>
    public enum ScreenType : int
    {
        Top = 0
    }

    // MEMO : [AppResourceManager]メソッドで使用する識別子
    public const string TagName = "IllustAlbum";

    // MEMO : ダウンロード対象パスリスト
    private List<string> m_downloadPath = new List<string>();

    // MEMO : 利用するアプリ文字列IDリスト
    private FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[] {
            FixedStringAppCategory.ID.D_StoryIllust,
            FixedStringAppCategory.ID.Illust
    };

    #region ゲットプロパティ
    public GameObject IllustAlbum
    {
        get;
        private set;
    }

    public GameObject IllustAlbumItem
    {
        get;
        private set;
    }

    public GameObject IllustAlbumZoom
    {
        get;
        private set;
    }
    #endregion

    #region イラストアルバムで使用するプロパティ

    /// <summary>
    /// イラストアルバムPrefabパス
    /// </summary>
    private const string PathIllustAlbum = "Prefab/UI/Menu/Menu_Illust.prefab";

    /// <summary>
    /// イラストアルバムアイテムPrefabパス
    /// </summary>
    private const string PathIllustAlbumItem = "Prefab/UI/Menu/Menu_Illust_Item.prefab";

    /// <summary>
    /// イラストアルバムズームPrefabパス
    /// </summary>
    private const string PathIllustAlbumZoom = "Prefab/UI/Menu/Menu_Illust_Zoom.prefab";

    /// <summary>
    /// イラストアルバムタブID
    /// </summary>
    public enum TabId : int
    {
        /// <summary>
        /// Values match the tab_id of the album master data; OtherPart is 10, not 4, so it cannot
        /// serve as an index, and menuIllustAlbumItemInit maps each case to m_partList slots 0 to
        /// 3.
        /// </summary>
        FirstPart = 1,
        SecondPart = 2,
        ThirdPart = 3,
        OtherPart = 10,
    }
    #endregion

    #region イラストアルバムタブ等で使用するプロパティ
    /// <summary>
    /// Album ids per tab, kept in the order of the user's album array; m_partList holds these same
    /// four lists by reference.
    /// </summary>
    public List<int> m_firstPartList = new List<int>();

    public List<int> m_secondPartList = new List<int>();

    public List<int> m_thirdPartList = new List<int>();

    public List<int> m_otherPartList = new List<int>();

    /// <summary>
    /// One holder per tab, in the same order as m_partList; it keeps that tab's item instances
    /// while they are not in the visible list.
    /// </summary>
    public GameObject[] m_partObj;
    public int[] m_partCount;
    public List<List<int>> m_partList;
    /// <summary>
    /// Number of tabs; sizes m_partObj and bounds the holder loop.
    /// </summary>
    private const int PartCountMax = 4;

    #endregion


    protected override void onAwake()
    {
    }

    /// <summary>
    /// ネクストリクエスト
    /// </summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {
    }

    /// <summary>
    /// Jumpリクエスト
    /// </summary>
    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    /// <summary>
    /// Backリクエスト
    /// </summary>
    public void FromBack(int enumId)
    {
        // Top is the only screen type, and its case does nothing.
        ScreenType id = (ScreenType)enumId;

        switch (id)
        {
            case AppSceneMenuIllustAlbum.ScreenType.Top:
                break;
        }
    }

    /// <summary>
    /// 必要なリソースダウンロード
    /// </summary>
    /// <returns></returns>
    public IEnumerator DownloadResource()
    {
        // Prefab paths go first, then checkSteelDesplay appends two image paths per owned entry;
        // with 5 entries the list holds 3 + 10 = 13 paths.
        m_downloadPath.Add(PathIllustAlbum);
        m_downloadPath.Add(PathIllustAlbumItem);
        m_downloadPath.Add(PathIllustAlbumZoom);
        checkSteelDesplay();

        // 各個所に分かれていた処理から、ダウンロード開始処理を一定位置にまとめる。
        this.download(m_downloadPath);

        yield return null;
    }

    private void download(List<string> paths)
    {
        // Starts one download per path under TagName, with no completion callback.
        int _end = paths.Count;
        for (int i = 0; i < _end; ++i)
        {
            AppResourceManager.Download(paths[i], AppSceneMenuIllustAlbum.TagName, null);
        }
    }



    /// <summary>
    /// リソース開放
    /// </summary>
    public void UnloadResource()
    {
        // Releases everything registered under TagName, then the string categories that Init
        // loaded.
        AppTagManager.ReleaseTags(TagName);
        SysString.UnloadCategory(this.stringIdList);
    }

    /// <summary>
    /// 初期化
    /// </summary>
    /// <returns></returns>
    public IEnumerator Init()
    {
        // The collider stays on while the scene builds; MenuIllustAlbumMain turns it off when the
        // list's In animation ends.
        AppUICollider.On();

        var _stringCount = this.stringIdList.Length;
        // Each category is requested and then polled once per frame until loaded before the next
        // is requested, so the categories load one after another.
        for (int i = 0; i < _stringCount; i++)
        {
            FixedStringManager.Instance.LoadCategoryAsync(this.stringIdList[i]);
            while (!FixedStringManager.Instance.IsLoaded(this.stringIdList[i]))
            {
                yield return null;
            }
        }

        // The album goes under the main UI root and the zoom view under the front root; the zoom
        // starts hidden until an item tap activates it.
        IllustAlbum = AppUIManager.CreateInstance(PathIllustAlbum, App.UI.Main, TagName);
        IllustAlbumZoom = AppUIManager.CreateInstance(PathIllustAlbumZoom, App.UI.Front, TagName);
        IllustAlbumZoom.SetActive(false);

        // Must come after IllustAlbum is created, because the tab holders are parented to it.
        menuIllustAlbumItemInit();

        yield return null;
    }


    /// <summary>
    /// メニューイラストアルバムアイテム：初期化
    /// </summary>
    private void menuIllustAlbumItemInit()
    {
        m_partObj = new GameObject[PartCountMax]
        {
            new GameObject("firstPartObj"),
            new GameObject("secondPartObj"),
            new GameObject("thirdPartObj"),
            new GameObject("otherObj")
        };

        // Adding through m_partList fills the four public lists, because it holds references to
        // them.
        m_partList = new List<List<int>>()
        {
            m_firstPartList,
            m_secondPartList,
            m_thirdPartList,
            m_otherPartList
        };

        UserObject userData = SysUser.Instance;
        // Each user entry is looked up in the master data and its id added to its tab; an entry
        // whose tab_id is 10 goes to m_partList[3]. A tab_id outside the four cases matches no
        // case, so that entry appears in no tab.
        for (int i = 0; i < userData.u_illust_album.Length; i++)
        {
            MIllustAlbumObject illustAlbumData = SysMaster.GetIllustAlbumObject(userData.u_illust_album[i].illust_album_id);

            // MEMO : オブジェクトが取れなかった場合はLogを記録する
            App.Assert(illustAlbumData != null, "対象のイラストマスターデータがNullです。 illustAlbumId:" + userData.u_illust_album[i].illust_album_id);

            // TIPS : 属しているタブの更新処理
            switch ((TabId)illustAlbumData.tab_id)
            {
                case TabId.FirstPart:
                    m_partList[0].Add(illustAlbumData.illust_album_id);
                    break;

                case TabId.SecondPart:
                    m_partList[1].Add(illustAlbumData.illust_album_id);
                    break;

                case TabId.ThirdPart:
                    m_partList[2].Add(illustAlbumData.illust_album_id);
                    break;

                case TabId.OtherPart:
                    m_partList[3].Add(illustAlbumData.illust_album_id);
                    break;
            }
        }

        #region タブアイテム管理用オブジェクト

        for (int i = 0; i < PartCountMax; i++)
        {
            // Holders are parented to the album and deactivated, so items parked in them are not
            // drawn until MenuIllustAlbumItemSet moves them into the visible list.
            m_partObj[i].transform.parent = AppSceneMenuIllustAlbum.Instance.IllustAlbum.transform;
            m_partObj[i].SetActive(false);

            var count = m_partList[i].Count;
            for (int j = 0; j < count; j++)
            {
                // TIPS : タブアイテムオブジェクトの生成処理
                GameObject itemObj = AppUIManager.CreateInstance("Prefab/UI/Menu/Menu_Illust_Item", this.m_partObj[i], AppSceneMenuIllustAlbum.TagName);
                itemObj.GetComponent<MenuIllustAlbumItemMain>().AlbumItemInit(m_partList[i][j]);
                itemObj.SetLayerChildren(LayerMask.NameToLayer("MainScrollView"), true);
            }
        }

        #endregion
    }

    public void UpdateStart()
    {
        // Called once the scene is built; MenuIllustAlbumMain then fills the title bar and plays
        // the In animations.
        IllustAlbum.GetComponent<MenuIllustAlbumMain>().OnStart();
    }

    /// <summary>
    /// イラストアルバムアイテムダウンロード用パス：処理
    /// </summary>
    private void checkSteelDesplay()
    {
        // For each owned entry, appends the StoryIllust01 image that MenuIllustAlbumZoom loads and
        // the StoryIllust02 image that MenuIllustAlbumItemMain loads.
        int itemCount = 0;

        UserObject userData = SysUser.Instance;
        itemCount = userData.u_illust_album.Length;

        // TIPS : 表示するアイテムの数だけループを回す
        for (int i = 0; i < itemCount; i++)
        {

            int illustAlbumId = userData.u_illust_album[i].illust_album_id;
            MIllustAlbumObject mIllustAlbumData = SysMaster.GetIllustAlbumObject(illustAlbumId);

            string path01 = string.Empty;
            string path02 = string.Empty;

            // MEMO : オブジェクトが取れなかった場合はLogを記録する
            App.Assert(mIllustAlbumData != null, "対象のイラストマスターデータがNullです。 illustAlbumId:" + illustAlbumId);

            // TIPS : マスターデータにファイル名がなければ、id毎に決められた画像が入るようにする
            if (mIllustAlbumData.file_name != null)
            {
                path01 = string.Format("Img/StoryIllust01/StoryIllust01_{0}.png", mIllustAlbumData.file_name);
                path02 = string.Format("Img/StoryIllust02/StoryIllust02_{0}.png", mIllustAlbumData.file_name);
            }
            else
            {
                // Without a file name the id is zero-padded to three digits: id 7 gives
                // StoryIllust01_007.png, while id 1234 gives StoryIllust01_1234.png.
                path01 = string.Format("Img/StoryIllust01/StoryIllust01_{0:000}.png", mIllustAlbumData.illust_album_id);
                path02 = string.Format("Img/StoryIllust02/StoryIllust02_{0:000}.png", mIllustAlbumData.illust_album_id);
            }

            m_downloadPath.Add(path01);
            m_downloadPath.Add(path02);
        }
    }

}
