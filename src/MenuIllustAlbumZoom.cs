/*
 * Shows one story illustration over the album. MenuIllustAlbumZoomInit activates the view, clears
 * the old texture and plays Off, then loads the StoryIllust01 image for the id and plays In. A tap
 * on the image plays Out. m_touchFlag becomes true only when In finishes, so a tap during either
 * animation does nothing.
 */
using UnityEngine;

public class MenuIllustAlbumZoom : MonoBehaviour
{
    #region Prefab
    public GameObject ctrlIllust;
    public GameObject imgStoryIllust;
    public UITexture img;
    #endregion

    private bool m_touchFlag = false;           // Mainの時と同じように、イン/アウト中は画像タップしても処理が走らないようにする

    // Use this for initialization
    void Start()
    {
        this.touchSetting();
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// ズーム用の初期化処理
    /// Albumデータ「ctrlIllust」の生存コンポーネントを取得し、生存時間独自管理しているやり方なので、
    /// 他シーンからZoomを呼ぶ場合は注意する事
    /// </summary>
    /// <param name="illustId"></param>
    public void MenuIllustAlbumZoomInit(int illustId)
    {
        base.gameObject.SetActive(true);
        // Cleared first so that the previous image is not displayed while Off plays.
        this.img.mainTexture = null;

        AnimatorHelper.Get(this.ctrlIllust).Play("Off", (obj) =>
        {
            var getIllustAlbumData = SysMaster.GetIllustAlbumObject(illustId);
            var path = string.Empty;

            // Follows the same rule as the StoryIllust01 path in
            // AppSceneMenuIllustAlbum.checkSteelDesplay; id 12 without a file name gives
            // StoryIllust01_012.png.
            if (getIllustAlbumData.file_name != null)
            {
                path = string.Format("Img/StoryIllust01/StoryIllust01_{0}.png", getIllustAlbumData.file_name);
            }
            else
            {
                path = string.Format("Img/StoryIllust01/StoryIllust01_{0:000}.png", illustId);
            }

            this.img.mainTexture = AppResourceManager.Load<Texture>(path, AppSceneMenuIllustAlbum.TagName);
            inAnimation();
        }, null);
    }

    /// <summary>
    /// 描画IN
    /// </summary>
    private void inAnimation()
    {
        m_touchFlag = false;
        // Re-enabled here because outAnimation disables the image collider when it finishes.
        imgStoryIllust.GetComponent<BoxCollider>().enabled = true;

        AppUICollider.On();
        AnimatorHelper.Get(this.ctrlIllust).Play("In", (obj) =>
        {
            AppUICollider.Off();
            m_touchFlag = true;
        }, null);
    }

    /// <summary>
    /// 描画OUT
    /// </summary>
    private void outAnimation()
    {
        m_touchFlag = false;
        AppUICollider.On();
        // The zoom object stays active after Out, and only the image collider is disabled; the
        // next MenuIllustAlbumZoomInit starts over.
        AnimatorHelper.Get(this.ctrlIllust).Play("Out", (obj) =>
        {
            AppUICollider.Off();
            imgStoryIllust.GetComponent<BoxCollider>().enabled = false;
        }, null);
    }

    /// <summary>
    /// gif再生可能かもしれないけど、Ongekiで静止画のみなのでそこの設定を省略
    /// </summary>
    private void touchSetting()
    {
        // Hooked in Start. The zoom starts inactive, so this runs after the first
        // MenuIllustAlbumZoomInit activates it.
        AppClickSoundEventClick.Get(imgStoryIllust).onClick += (go) =>
        {
            if (m_touchFlag)
            {
                this.outAnimation();
            }
        };
    }
}
