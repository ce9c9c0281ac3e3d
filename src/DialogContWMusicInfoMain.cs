/*
 * Fills the music detail dialog. It shows the jacket for a music id, shows the detail text looked
 * up by id in the D_MusicDetail category, and refreshes the scroll view after the content changes.
 */
using UnityEngine;

public class DialogContWMusicInfoMain : MonoBehaviour
{

    /** ジャケット画像 */
    [SerializeField]
    UITexture m_imgJacket;

    /** テキストの内容 */
    [SerializeField]
    UILabel m_labelText;

    /** スクロールビュー情報 */
    [SerializeField]
    UIScrollViewCamera m_scrollViewCamera;

    /// <summary>
    /// 選んでいる曲の画像を表示する
    /// </summary>
    /// <param name="musicId"></param>
    public void SetTexture(int musicId)
    {
        m_imgJacket.mainTexture = AppSceneMenuJukebox.GetJacketTextue(musicId);
    }

    /// <summary>
    /// 選んでいる曲の情報を表示する
    /// </summary>
    /// <param name="musicDetailId"></param>
    public void SetLabel(int musicDetailId)
    {
        // musicDetailId is a string id, not a music id. The D_MusicDetail category must already be
        // loaded, as AppSceneMenuJukebox.Init does.
        m_labelText.text = PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.D_MusicDetail, musicDetailId);
    }

    /// <summary>
    /// 情報の表示を更新する
    /// </summary>
    public void Refresh()
    {
        m_scrollViewCamera.Refresh(true);
    }


}
