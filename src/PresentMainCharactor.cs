/*
 * Shows the character image and speech balloon. SetUp loads the texture from PresentData.PathIsuke
 * with the tag "Present"; In and Out animate the balloon alongside the base animation.
 */
using UnityEngine;

[System.Serializable]
public class PresentMainCharactor : PresentMainBase {
    [SerializeField]
    private UITexture m_img = null;
    [SerializeField]
    private Balloon m_balloon = null;

    [System.Serializable]
    public class Balloon {
        [SerializeField]
        private AnimatorObject m_anim = null;

        public UILabel text;
        public UILabel title;
        public UISprite sprite;

        public void In() {
            m_anim.In();
        }

        public void Out() {
            m_anim.Out();
        }
    }

    public override void SetUp() {
        m_img.mainTexture = AppResourceManager.Load<Texture>(PresentData.PathIsuke, "Present");
    }

    /// <summary>
    /// The balloon animation takes no callback, so finish_ follows only the base animation.
    /// </summary>
    public override void In(System.Action finish_ = null) {
        m_balloon.In();
        base.In(finish_);
    }

    public override void Out(System.Action finish_ = null) {
        m_balloon.Out();
        base.Out(finish_);
    }
}
