/*
 * Building blocks for the vote event panels. There are serializable wrappers around an Animator,
 * colour containers, a label, a button and a texture; SdChrBase, which instantiates and drives the
 * small character model; and a base MonoBehaviour whose lifecycle methods do nothing by default.
 * SdChrBase reads its prefab path and the shared animator controller from the
 * AppSceneEventVoteChrMain instance, so it can be built only after that scene's FromNext has set
 * Data.
 */
using PrideRia;

using UnityEngine;

/// <summary>
/// イベント投票： メインホーム基底クラス.
/// </summary>
public abstract class EventVoteChrMainBase : MonoBehaviour
{
    /// <summary>
    /// Wraps one Animator. Subclasses change which states In, On, Out and Off play by overriding
    /// the name properties.
    /// </summary>
    [System.Serializable]
    public class Anime
    {
        [SerializeField]
        private Animator m_animator;

        public virtual string animeNameIn { get { return "In"; } }

        public virtual string animeNameOn { get { return "On"; } }

        public virtual string animeNameOut { get { return "Out"; } }

        public virtual string animeNameOff { get { return "Off"; } }

        /// <summary>
        /// アニメーシ連.
        /// </summary>
        /// <param name="finDel">アニメ終了のコールバック.</param>
        /// <param name="updateDel">アニメ更新のコールバック.</param>
        public void In(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null) { GameObjectDelegate del = (go) => { if (finDel != null) finDel(go); }; Play(animeNameIn, del, updateDel); }
        public void On(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null) { GameObjectDelegate del = (go) => { if (finDel != null) finDel(go); }; Play(animeNameOn, del, updateDel); }
        /// <summary>
        /// Out and Off deactivate the animator's GameObject before calling finDel, so the object is
        /// already hidden inside the callback. In and On never reactivate it.
        /// </summary>
        public void Out(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null) { GameObjectDelegate del = (go) => { m_animator.gameObject.SetActive(false); if (finDel != null) finDel(go); }; Play(animeNameOut, del, updateDel); }
        public void Off(GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null) { GameObjectDelegate del = (go) => { m_animator.gameObject.SetActive(false); if (finDel != null) finDel(go); }; Play(animeNameOff, del, updateDel); }

        /// <summary>
        /// 再生.
        /// </summary>
        /// <param name="animeName">アニメーション名前.</param>
        /// <param name="finDel">アニメ終了のコールバック.</param>
        /// <param name="updateDel">アニメ更新のコールバック.</param>
        public void Play(string animeName, GameObjectDelegate finDel = null, GameObjectDelegate updateDel = null)
        {
            // Stopping first cuts off any animation still running before the new one starts.
            AnimatorHelper.Get(m_animator).Stop();
            AnimatorHelper.Get(m_animator).Play(animeName, finDel, updateDel);
        }
    }

    [System.Serializable]
    public class Color
    {
        [SerializeField]
        private UILabelColorContainer m_labelColor;

        [SerializeField]
        private WidgetColorContainer m_widgetColor;

        /// <summary>
        /// Applies one index to both the label and the widget colour containers, so text and
        /// widgets change together.
        /// </summary>
        public void SetLabelColor(int index)
        {
            m_labelColor.ApplyColorIndex = index;
            m_widgetColor.ApplyColorIndex = index;
        }
    }

    [System.Serializable]
    public class Label
    {
        [SerializeField]
        private UILabel m_label;

        public void SetLabel(string text)
        {
            m_label.text = text;
        }

        public void SetFixedString(params object[] args)
        {
            SetLabel(Sys.GetFixedString(m_label, args));
        }
    }

    [System.Serializable]
    public class Button : Color
    {
        /// <summary>ボタンタイプ.</summary>
        public enum ButtonType
        {
            /// <summary>
            /// Each value selects the sound played on click; None plays nothing.
            /// </summary>
            Click,
            Ok,
            Close,
            None,
        }

        [SerializeField]
        private BoxCollider m_collider;

        /// <summary>
        /// Assigns onClick rather than adding to it, so each call replaces the previous handler.
        /// The sound plays before the action, and a null action still plays the sound.
        /// </summary>
        public void SetDelegate(System.Action action, ButtonType type = ButtonType.Click)
        {
            UIEventListener.Get(m_collider.gameObject).onClick = (UnityEngine.GameObject go) =>
            {
                playSound(type);

                if (action != null)
                    action();
            };
        }

        public void SetCollider(bool enable)
        {
            m_collider.enabled = enable;
        }

        /// <summary>
        /// Turns the collider on or off and picks the matching colour: index 0 when enabled, 1 when
        /// disabled.
        /// </summary>
        public void SetEnable(bool enable)
        {
            SetCollider(enable);

            // ラベルの色を設定.
            int index = (enable == false) ? 1 : 0;
            SetLabelColor(index);
        }

        /// <summary>
        /// 決定ボタン部分の音を鳴らす関数.
        /// </summary>
        /// <param name="type"></param>
        private void playSound(ButtonType type)
        {
            switch (type)
            {
                case ButtonType.Click:
                    MonoSingleton<AppBasicCueSheet>.Instance.ClickPlay();
                    break;

                case ButtonType.Ok:
                    MonoSingleton<AppBasicCueSheet>.Instance.OkPlay();
                    break;

                case ButtonType.Close:
                    MonoSingleton<AppBasicCueSheet>.Instance.ClosePlay();
                    break;

                case ButtonType.None:
                    break;
            }
        }
    }

    [System.Serializable]
    public class Tex
    {
        [SerializeField]
        private UITexture m_texture;

        public UnityEngine.Texture GetTexture()
        {
            return m_texture.mainTexture;
        }

        public void SetTexture(UnityEngine.Texture tex)
        {
            m_texture.mainTexture = tex;
        }
    }

    /// <summary>
    /// Small character model created under a given parent. Its act animator gets the controller
    /// shared through EventData, so every instance uses the same one.
    /// </summary>
    public class SdChrBase
    {
        private CharactorSdScript m_sdScript;

        private GameObject m_eff01;

        private GameObject m_body;

        public SdChrBase(GameObject parent, App.UI layer)
        {
            var sdObj = AppUIManager.CreateInstance(AppSceneEventVoteChrMain.PathData.Path_SdChr01, parent, AppSceneEventVoteChrMain.TagName);
            sdObj.name = "SdChr01";
            sdObj.SetLayerChildren(AppUIManager.GetLayer(layer));
            m_sdScript = sdObj.GetComponent<CharactorSdScript>();
            m_sdScript.ctrlActAnimator.runtimeAnimatorController = AppScene<AppSceneEventVoteChrMain>.Instance.Data.SdRuntimeAnimatorController();
        }

        public void SetTexture(Texture textureSd)
        {
            m_sdScript.SetTexture(textureSd);
        }

        public Texture GetTexture()
        {
            return m_sdScript.GetTexture();
        }

        public void SetActive(bool enable)
        {
            m_sdScript.gameObject.SetActive(enable);
        }

        /// <summary>
        /// Created on the first call under the pelvis's Ctrl_Body child. Later calls return that
        /// instance and ignore path.
        /// </summary>
        public GameObject SetBody(string path)
        {
            if (m_body == null)
            {
                m_body = AppUIManager.CreateInstance(path, m_sdScript.ctrlPelvis.transform.Find("Ctrl_Body").gameObject, AppSceneEventVoteChrMain.TagName);
            }

            return m_body;
        }

        /// <summary>
        /// Same create-once rule as SetBody, placed under linkEff01Obj.
        /// </summary>
        public GameObject SetEff01(string path)
        {
            if (m_eff01 == null)
            {
                m_eff01 = AppUIManager.CreateInstance(path, m_sdScript.linkEff01Obj.gameObject, AppSceneEventVoteChrMain.TagName);
            }

            return m_eff01;
        }

        /// <summary>
        /// No-op hooks for subclasses to override.
        /// </summary>
        public virtual void In() { }
        public virtual void On() { }
        public virtual void Out() { }
        public virtual void Off() { }

        public void PlayAngle(string animeName)
        {
            play(m_sdScript.ctrlAngleAnimator, animeName);
        }

        public void PlayAct(string animeName)
        {
            play(m_sdScript.ctrlActAnimator, animeName);
        }

        public void PlayFace(string animeName)
        {
            play(m_sdScript.ctrlFaceAnimator, animeName);
        }

        /// <summary>
        /// The shadow animator is looked up by name under the angle object on every call.
        /// </summary>
        public void PlayShadow(string animeName)
        {
            play(m_sdScript.ctrlAngleObj.transform.Find("Shadow").GetComponent<Animator>(), animeName);
        }

        /// <summary>
        /// Every play stops the animator first and passes no callbacks, unlike Anime.Play.
        /// </summary>
        private void play(Animator animator, string animeName)
        {
            AnimatorHelper.Get(animator).Stop();
            AnimatorHelper.Get(animator).Play(animeName, null, null);
        }
    }

    /// <summary>
    /// 初期化.
    /// </summary>
    /// <returns>The init.</returns>
    public virtual System.Collections.IEnumerator Init()
    {
        // The default finishes after a single yield, so subclasses without setup still work with
        // callers that step the enumerator.
        yield return true;
    }

    /// <summary>
    /// 残り時間などの更新.
    /// </summary>
    public virtual void DisplayUpdate() { }

    /// <summary>
    /// 表示中状態からない状態.
    /// </summary>
    /// <param name="finishDel">Finish ()</param>
    public virtual void In(GameObjectDelegate finishDel = null) { }

    /// <summary>
    /// 何もない状態から.
    /// </summary>
    /// <param name="finishDel">Finish ()</param>
    public virtual void On(GameObjectDelegate finishDel = null) { }

    /// <summary>
    /// 表示中状態から非表示中状態.
    /// </summary>
    /// <param name="finishDel">Finish ()</param>
    public virtual void Out(GameObjectDelegate finishDel = null) { }

    /// <summary>
    /// 非表示中状態へ.
    /// </summary>
    /// <param name="finishDel">Finish ()</param>
    public virtual void Off(GameObjectDelegate finishDel = null) { }

    public virtual void SetActive(bool enable)
    {
        gameObject.SetActive(enable);
    }
}
