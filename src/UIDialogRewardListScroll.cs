/*
 * Drives a reward-list scroll view and its header message. Init stores the event type and resource
 * tag. InitScrollView activates the object and starts the scroll camera with a row prefab chosen
 * by m_rewardType, and ResetScrollView reapplies a row count. SetAnimMassege splits a message into
 * lines and, when there are several lines and an animation helper exists, changeMassege cycles
 * them on animation events. OnMassegeAnimetion restarts at the first line and replays "Loop".
 */
using UnityEngine;
using PrideRia;

public class UIDialogRewardListScroll : MonoAutoHierarchy
{
    public      enum        RewardType
    {
        Point,
        Ranking,
    }

    [SerializeField]
    private UIScrollViewCamera                  m_scrollviewCam            = null;
    [SerializeField]
    private CommonLabelObject                   m_label                    = null;
    [SerializeField]
    private Animator                            m_anim                     = null;
    [SerializeField]
    private AnimationEventHelper                m_animHelper;
    [SerializeField]
    private     RewardType  m_rewardType;

    private bool m_isAnimation;
    private string[] m_msgText;
    private int m_msgLineCount;

    /// <summary>
    /// Fills each serialized reference through setHierarchy when the component is reset in the
    /// editor.
    /// </summary>
    protected override void Reset()
    {
        base.Reset();
        setHierarchy(out m_scrollviewCam);
        setHierarchy(out m_label);
        setHierarchy(out m_anim);
        setHierarchy(out m_animHelper);
    }
    public Sys.EventType EventType { get; set; }

    public string                               TagName         { get; set; }

    public void Init(Sys.EventType eventType, string tagName)
    {
        EventType     = eventType;
        TagName       = tagName;

        setMassege();
    }
    private void setMassege()
    {
        if (m_label != null)
        {
            m_label.SetFixedString();
        }
    }

    public void InitScrollView(System.Action<int, GameObject> setItem)
    {
        gameObject.SetActive(true);

        // Point rows use the Item01 prefab, and Ranking rows use Item02.
        string path = (m_rewardType == RewardType.Point) 
                    ? "Prefab/UI/Event/DialogContL_Reward_Item01.prefab"
                    : "Prefab/UI/Event/DialogContL_Reward_Item02.prefab";

        // TagName comes from Init, so Init should run before this.
        m_scrollviewCam.OnStart(path, 0, TagName, setItem, null);
    }

    public void ResetScrollView(int rewardObjectNum)
    {
        m_scrollviewCam.OnFilter(rewardObjectNum, true);
    }

    public void SetAnimMassege(string label)
    {
        // Without a helper, the whole text is shown at once, newlines included.
        if (m_animHelper == null)
        {
            m_label.SetLabel(label);
            return;
        }

        // Only the first call splits and shows the text; while m_msgText is set, later calls
        // change nothing.
        if (m_msgText == null)
        {
            // Example: "A\nB" splits into ["A","B"]. "A" is shown, and since there are two lines,
            // cycling is hooked.
            m_msgText = label.Split('\n');
            m_label.SetLabel(m_msgText[0]);
            bool isAnimation = (m_msgText.Length != 1);
            if (isAnimation)
            {
                m_animHelper.Event = changeMassege;
            }
            m_isAnimation = isAnimation;
        }
    }

    private void changeMassege(int index)
    {
        m_msgLineCount++;

        // Wraps to the first line. With two lines, the counter goes 1, then back to 0.
        if (m_msgText.Length <= m_msgLineCount)
        {
            m_msgLineCount = 0;
        }

        m_label.SetLabel(m_msgText[m_msgLineCount]);
    }

    public void OnMassegeAnimetion()
    {
        // True only after SetAnimMassege found several lines, so m_msgText is set here.
        if (m_isAnimation)
        {
            m_msgLineCount = 0;
            m_label.SetLabel(m_msgText[m_msgLineCount]);

            AnimatorHelper animHelper = AnimatorHelper.Get(m_anim);
            animHelper.Stop();
            animHelper.Play("Loop");
        }
    }

    public void SetScrollAvtive(bool isEnable)
    {
        if (m_label != null)
        {
            // The fixed-string component on the label, if present, is turned off whether the view
            // is being shown or hidden.
            var fixedText = m_label.transform.GetComponent<FixedStringTagForUILabel>();
            if (fixedText != null)
            {
                fixedText.enabled = false;
            }
        }

        gameObject.SetActive(isEnable);
    }
}
