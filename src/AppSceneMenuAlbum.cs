/*
 * Runs the card album menu scene. DownloadResource queues the album prefab and the card-detail
 * dialog resources for every album card, all under the "Album" tag. Init loads the scene's fixed
 * strings, adds the dialog and card-icon manager components, and creates the album UI on the main
 * UI layer. UpdateStart then needs the Album object that Init created. UnloadResource ends the
 * icon manager, unloads the string category and releases everything tagged "Album" in one call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;
using PrideRia;

public class AppSceneMenuAlbum : AppScene<AppSceneMenuAlbum>, IAppScene
{
    /// <summary>
    /// 画面遷移の種類
    /// </summary>
    public enum ScreenType
    {
        /// <summary>
        /// トップ画面
        /// </summary>
        Top
    }

    /// <summary>
    /// Assigned only in Init and null until then, so UpdateStart must not run before Init finishes.
    /// </summary>
    public GameObject Album { get; private set; }//!< カード一覧表示画面

    /// <summary>
    /// Albumタグ
    /// </summary>
    public const string TagName = "Album";

    /// <summary>
    /// The same path is queued for download in DownloadResource and instantiated in Init, so both
    /// uses stay in step through this constant.
    /// </summary>
    private const string PathAlbum = "Prefab/UI/Menu/Menu_Album.prefab";

    /// <summary>
    /// 表示するテキスト
    /// </summary>
    FixedStringAppCategory.ID[] stringIdList = new FixedStringAppCategory.ID[]
    {
        FixedStringAppCategory.ID.Album,
    };

    /// <summary>
    /// Each DownloadResource call adds one entry, and this class never clears the list.
    /// </summary>
    private List<string> m_downloadPath = new List<string>();

    /// <summary>
    /// ユーザーデータ取得（インターフェース継承）
    /// </summary>
    public UserObject UserData
    {
        get
        {

            // ユーザーデータクラス生成
            return SysUser.Instance;
        }
    }

    /// <summary>
    /// マスターデータ取得（インターフェース継承）
    /// </summary>
    public MasterObject MasterData
    {
        get
        {
            // マスタデータクラス生成
            return SysMaster.Instance;
        }
    }

    // ----------

    /// <summary>開始時イベント</summary>
    protected override void onAwake()
    {
    }


    /// <summary>別画面から、この画面になった際の挙動</summary>
    public void FromNext(AppScreen.ScreenType screen, Dictionary<string, object> args)
    {

    }


    /// <summary>メニュー画面から、この画面遷移</summary>
    public void FromJump(AppScreen.ScreenType screen)
    {
    }

    /// <summary>バック操作で戻ってきたときの挙動</summary>
    public void FromBack(int enumId)
    {
        // Top is the only ScreenType, so coming back here does nothing. Any other id matches no
        // case and also has no effect.
        switch ((ScreenType)enumId)
        {
            // カード一覧から詳細への遷移はないはず…
            case ScreenType.Top: break;
        }
    }

    /// <summary>バック時のダイアログ用のリソースダウンロード</summary>
    public IEnumerator DownloadResource()
    {
        m_downloadPath.Add(PathAlbum);

        // Collects the card_id of each album entry in order. An empty album gives an empty list.
        var albumLength = this.UserData.u_card_album.Length;
        List<int> cardIDList = new List<int>();
        for(int i=0; i < albumLength; i++)
        {
            cardIDList.Add(this.UserData.u_card_album[i].card_id);
        }

        SysDownload.DialogCardDetail(cardIDList, TagName);

        this.download(m_downloadPath);

        yield return null;
    }

    /// <summary>ダウンロード実行</summary>
    private void download(List<string> paths)
    {
        // The callback is null, so nothing here waits for a download to finish. The "Album" tag on
        // each path is what lets ReleaseTags free them later.
        for (int i = 0, c = paths.Count; i < c; i++) AppResourceManager.Download(paths[i], TagName, null);
    }
    /// <summary>リソースの破棄 </summary>
    public void UnloadResource()
    {
        //DIコンポーネントイベントが残ってしまっているのでStartまで戻す
        if (MonoSingleton<CardIconAlbamManager>.Instance != null) MonoSingleton<CardIconAlbamManager>.Instance.OnEnd();
        SysString.UnloadCategory(stringIdList);
        // Releases by tag, so both the prefab and the card-detail resources queued in
        // DownloadResource are covered.
        AppTagManager.ReleaseTags(TagName);
    }

    /// <summary>初期化</summary>
    /// <returns></returns>
    public IEnumerator Init()
    {
        // 表示文字列のロード
        var _stringCount = stringIdList.Length;
        // Each category is requested and then polled once per frame until it is loaded, before the
        // next one starts. Init does not go on until all strings are ready.
        for (var i = 0; i < _stringCount; i++)
        {
            FixedStringManager.Instance.LoadCategoryAsync(stringIdList[i]);
            while (!FixedStringManager.Instance.IsLoaded(stringIdList[i])) yield return null;
        }

        AppUICollider.On();

        {
            // Added to this scene object before the album prefab is created. MenuAlbumBtn reaches
            // MenuAlbumDialogManager through MonoSingleton, and UnloadResource reaches
            // CardIconAlbamManager the same way.
            this.gameObject.AddComponent<MenuAlbumDialogManager>();
            
            this.gameObject.AddComponent<CardIconAlbamManager>();

			Album = AppUIManager.CreateInstance(PathAlbum, App.UI.Main, TagName);

        }
        yield return null;
    }

    public void UpdateStart()
    {
        // Throws if Init has not yet assigned Album.
        Album.GetComponent<MenuAlbumMain>().OnStart();
    }
}
