/*
 * Drives one story effect object. It sets the position from layer data strings, mirrors the scale,
 * switches the filter object, passes sound cue sheets on and plays named animator states. In,
 * InOut, On, Out and Off all forward to play. play records the type, raises the playing flag,
 * stops the animator and starts the state named after the enum member. When that state completes,
 * play runs the caller's callback and then clears the flag.
 */
using UnityEngine;

public class StoryEffectMain : MonoBehaviour 
{
    /// <summary>
    /// エフェクトに設定されたAnimation.
    /// </summary>
    [SerializeField]
    private Animator m_animator;

    /// <summary>
    /// 効果音.
    /// </summary>
    [SerializeField]
    private SoundPlayerEffectSe m_soundPlayerEffectSe;

    /// <summary>
    /// フィルター.
    /// </summary>
    [SerializeField]
    private GameObject m_filter;

    /// <summary>
    /// アニメーションの再生中に立っているフラグ.
    /// 他の処理の停止中に使う.
    /// </summary>
    private bool m_isAnimePlaying;

    /// <summary>
    /// どのアニメーションを再生したか.
    /// 再生中のアニメーションの場合はスキップする.
    /// </summary>
    [HideInInspector]
    public EffectAnimeTypeEnum EffectAnimeType;

    /// <summary>
    /// Member names double as animator state names through Enum.GetName, so renaming a member
    /// changes which state is played.
    /// </summary>
    public enum EffectAnimeTypeEnum
    {
        None,
        In,
        InOut,
        Out,
        On,
        Off
    }

    /// <summary>
    /// 再生したアニメーションのAnimator.
    /// </summary>
    public Animator Animator
    {
        get { return this.m_animator; }
    }

    /// <summary>
    /// フィルター有無.
    /// </summary>
    public bool IsFilter
    {
        // Reads only the filter object's own active flag, not whether it is visible through its
        // parents.
        get{ return m_filter.activeSelf; }
    }

    /// <summary>
    /// エフェクトが再生中かどうかのプロパティ.
    /// </summary>
    public bool IsAnimePlaying
    {
        get { return this.m_isAnimePlaying; }
        set { this.m_isAnimePlaying = value; }
    }

    /// <summary>
    /// 座標を設定.
    /// </summary>
    /// <param name="storyLayerData_"></param>
    public void SetPosition(StoryLayerData storyLayerData_)
    {
        // Empty coordinates default to "0" and are written back into the passed data object. Null
        // strings are not replaced and make float.Parse throw.
        if (storyLayerData_.mX == string.Empty)
        {
            storyLayerData_.mX = "0";
        }
        if (storyLayerData_.mY == string.Empty)
        {
            storyLayerData_.mY = "0";
        }
        if (storyLayerData_.mZ == string.Empty)
        {
            storyLayerData_.mZ = "0";
        }
        // Invariant culture makes "1.5" parse as 1.5 whatever the device locale is.
        transform.localPosition = new Vector3(float.Parse(storyLayerData_.mX, System.Globalization.CultureInfo.InvariantCulture), float.Parse(storyLayerData_.mY, System.Globalization.CultureInfo.InvariantCulture), float.Parse(storyLayerData_.mZ, System.Globalization.CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// X軸Y軸反転.
    /// </summary>
    /// <param name="mArg4"></param>
    /// <param name="mArg5"></param>
    public void SetLocalScale(string mArg4, string mArg5)
    {
        // Example: ("On", "") gives (-1, 1, 1). Any value other than "On" leaves that axis at 1,
        // and z is always 1.
        Vector3 localScale = new Vector3(1.0f, 1.0f, 1.0f);
        if (mArg4 == "On")
        {
            localScale.x = -1f;
        }
        if (mArg5 == "On")
        {
            localScale.y = -1f;
        }
        transform.localScale = localScale;
    }

    /// <summary>
    /// フィルター切り替え.
    /// </summary>
    /// <param name="active"></param>
    public void SetFilter(bool active)
    {
        this.m_filter.SetActive(active);
    }
    /// <summary>
    /// cueSheetを設定.
    /// </summary>
    /// <param name="cueSheetSet"></param>
    public void SetcueSheet(SoundPlayerEffectSe.CueSheetSet[] cueSheetSet)
    {
        // Effects without a sound component ignore cue sheets.
        if (m_soundPlayerEffectSe == null)
        {
            return;
        }
        m_soundPlayerEffectSe.SetcueSheet(cueSheetSet);
    }

    /// <summary>
    /// INで再生.
    /// </summary>
    /// <param name="action_"></param>
    public void In(System.Action action_)
    {
        this.play(EffectAnimeTypeEnum.In, action_);
    }

    /// <summary>
    /// INOUTで再生.
    /// </summary>
    /// <param name="action_"></param>
    public void InOut(System.Action action_)
    {
        this.play(EffectAnimeTypeEnum.InOut, action_);
    }

    /// <summary>
    /// ONで再生.
    /// </summary>
    /// <param name="action_"></param>
    public void On(System.Action action_)
    {
        this.play(EffectAnimeTypeEnum.On, action_);
    }

    /// <summary>
    /// OUTで再生.
    /// </summary>
    /// <param name="action_"></param>
    public void Out(System.Action action_)
    {
        this.play(EffectAnimeTypeEnum.Out, action_);
    }

    /// <summary>
    /// OFFで再生.
    /// </summary>
    /// <param name="action_"></param>
    public void Off(System.Action action_)
    {
        this.play(EffectAnimeTypeEnum.Off, action_);
    }

    /// <summary>
    /// アニメーションを再生.
    /// </summary>
    /// <param name="effectAnimeTypeEnum_"></param>
    /// <param name="action_"></param>
    private void play(EffectAnimeTypeEnum effectAnimeTypeEnum_, System.Action action_)
    {
        this.EffectAnimeType = effectAnimeTypeEnum_;
        // For example, EffectAnimeTypeEnum.InOut plays the state "InOut".
        string animationName = System.Enum.GetName(typeof(EffectAnimeTypeEnum), effectAnimeTypeEnum_);
        this.m_isAnimePlaying = true;
        // Stopping first interrupts any earlier state, so a new call replaces the running one.
        AnimatorHelper.Get(m_animator).Stop();
        AnimatorHelper.Get(m_animator).Play(animationName, delegate(GameObject go)
        {
            // action_ must not be null. It runs before the flag is cleared, so inside the callback
            // IsAnimePlaying is still true.
            action_();
            this.m_isAnimePlaying = false;
        }, null);
    }
}
