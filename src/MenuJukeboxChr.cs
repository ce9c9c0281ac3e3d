/*
 * Shows and hides the jukebox character with In and Out animations, like the balloon. OnAwake must
 * run first to create the animator helper and set the character texture. Out deactivates the
 * object only when its animation completes.
 */
using UnityEngine;

/**
 * ジュークボックス：キャラクター.
 */
public class MenuJukeboxChr : MonoBehaviour
{

    /** アニメーター */
    [SerializeField]
    Animator m_animator;

    /** テクスチャ */
    [SerializeField]
    UITexture m_uiTexture;

    /** アニメーターヘルパー */
    private AnimatorHelper m_animatorHelper;

    public void OnAwake()
    {
        m_animatorHelper = AnimatorHelper.Get(m_animator);
        loadTexture();
    }

    public void In(GameObjectDelegate finishDel = null, GameObjectDelegate updateDel = null)
    {
        gameObject.SetActive(true);

        GameObjectDelegate onFinished = (GameObject go) =>
        {
            if (finishDel != null) finishDel(go);
        };

        m_animatorHelper.Stop();
        m_animatorHelper.Play("In", onFinished, updateDel);
    }

    public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
    {

        GameObjectDelegate onFinished = (GameObject go) =>
        {
            gameObject.SetActive(false);

            if (finDel != null) finDel(go);
        };

        m_animatorHelper.Stop();
        m_animatorHelper.Play("Out", onFinished, updateDel);
    }

    private void loadTexture()
    {
        // PathImgIsuke is among the shared paths that AppSceneMenuJukebox.DownloadResource
        // requests under the same tag, so that download must come first.
        m_uiTexture.mainTexture = AppResourceManager.Load<Texture>(AppSceneMenuJukebox.PathImgIsuke, AppSceneMenuJukebox.TagName);
    }
}
