/*
 * Drives one item in the album list. AlbumItemInit, which the scene calls right after creating the
 * item, reads the user's new flag for the id, shows or hides the New marker, loads the thumbnail
 * and sets the title. When the item is tapped, it opens the shared zoom view for its id. The first
 * tap on a new item also records the id in MenuIllustAlbumMain, so the id is reported as read when
 * the screen closes.
 */
using PrideRia;
using UnityEngine;

public class MenuIllustAlbumItemMain : MonoBehaviour
{
    #region
    public GameObject ctrlNew;              // NewフラグのGameObject
    public UILabel labelTitle;              // アイテム画像のタイトル表示用
    public UITexture imgStoryIllust;        // 表示アイテムのTexture

    public UISprite titleBaseSprite;
    #endregion

    #region プロパティ
    private int m_illustAlbumId = 0;
    private int m_newFlag = 0;
    #endregion
    // Use this for initialization
    void Start()
    {
        this.buttonSetting();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// アイテムの初期化処理
    /// </summary>
    public void AlbumItemInit(int illustAlbumId)
    {
        // Stays 0 when the id is not in the user's album array, which hides the New marker.
        m_newFlag = 0;

        var userData = SysUser.Instance;
        for (int i = 0; i < userData.u_illust_album.Length; i++)
        {
            var userIllustAlbumData = userData.u_illust_album[i];
            if (illustAlbumId == userData.u_illust_album[i].illust_album_id)
            {
                m_newFlag = userIllustAlbumData.new_flag;
                break;
            }
        }

        m_illustAlbumId = illustAlbumId;

        // Any non-zero flag shows the marker, while the tap handler records the id only when the
        // flag is exactly 1.
        if (m_newFlag == 0)
        {
            ctrlNew.SetActive(false);
        }
        else
        {
            ctrlNew.SetActive(true);
        }

        this.setTexture(m_illustAlbumId);
        this.labelTitle.text = this.titleSetting(illustAlbumId);
    }

    /// <summary>
    /// アイテムタップ時の処理を作成
    /// </summary>
    private void buttonSetting()
    {
        // Registered in Start. Because m_newFlag is reset after the id is recorded, repeated taps
        // add the id only once.
        AppClickSoundEventClick.Get(this.gameObject).onClick += (go) =>
        {
            var illustAlbum = AppScene<AppSceneMenuIllustAlbum>.Instance.IllustAlbum.GetComponent<MenuIllustAlbumMain>();

            AppScene<AppSceneMenuIllustAlbum>.Instance.IllustAlbumZoom.GetComponent<MenuIllustAlbumZoom>().MenuIllustAlbumZoomInit(this.m_illustAlbumId);
            if (m_newFlag == 1)
            {
                // MEMO : 現在表示しているアイテムの画像タップ時、閲覧済みにする処理(次回入った時に反映するが、ユーザーデータの書き換えはここでする)
                illustAlbum.m_illustFirstTimeViewId.Add(this.m_illustAlbumId);
                m_newFlag = 0;
            }
            ctrlNew.SetActive(false);
        };
    }

    /// <summary>
    /// アイテムタイトルの表示記述設定
    /// </summary>
    /// <param name="illustAlbumId"></param>
    /// <returns></returns>
    private string titleSetting(int illustAlbumId)
    {
        // The title is looked up through the master row's illust_title_id, not by the album id
        // itself.
        var mIllustAlbumData = SysMaster.GetIllustAlbumObject(illustAlbumId);
        var getTitleData = SysString.GetD_StoryIllust(mIllustAlbumData.illust_title_id);

        return getTitleData;
    }

    /// <summary>
    /// アイテムの表示テクスチャ
    /// </summary>
    /// <param name="illustAlbumId"></param>
    private void setTexture(int illustAlbumId)
    {
        var mIllustAlbumData = SysMaster.GetIllustAlbumObject(illustAlbumId);
        string path = string.Empty;

        // MEMO : ファイルIDは、どのタブにいても同じインデックス(画像ファイル名)は同じ
        if (mIllustAlbumData.file_name != null)
        {
            path = string.Format("Img/StoryIllust02/StoryIllust02_{0}.png", mIllustAlbumData.file_name);
        }
        else 
        {
            path = string.Format("Img/StoryIllust02/StoryIllust02_{0:000}.png", illustAlbumId);
        }


        // MEMO : TagNameがイラストアルバムシーンでのみ有効であること
        this.imgStoryIllust.mainTexture = AppResourceManager.Load<Texture>(path, AppSceneMenuIllustAlbum.TagName);
    }
}
