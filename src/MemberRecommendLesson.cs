/*
 * Runs a five-way season filter (All, Spring, Summer, Autumn, Winter) with a pending selection and
 * a committed selection. Start wires every button once. Each click highlights its button and
 * updates the pending value. OnStart throws away anything pending and redraws the committed
 * season. OnSet commits the pending value and returns it.
 */
using PrideRia;
using UnityEngine;

public class MemberRecommendLesson : MonoBehaviour
{
    [Header("すべてボタン")]
    public GameObject btnAll;
    public UISprite   baseAll;
    public GameObject labelSBtnAll;

    [Header("春組ボタン")]
    public GameObject btnSpring;
    public UISprite   baseSpring;
    public GameObject labelSBtnSpring;

    [Header("夏組ボタン")]
    public GameObject btnSummer;
    public UISprite   baseSummer;
    public GameObject labelSBtnSummer;

    [Header("秋組ボタン")]
    public GameObject btnAutumn;
    public UISprite   baseAutumn;
    public GameObject labelSBtnAutumn;

    [Header("冬組ボタン")]
    public GameObject btnWinter;
    public UISprite   baseWinter;
    public GameObject labelSBtnWinter;

    /// <summary>
    /// The committed season, which changes only in OnSet.
    /// </summary>
    private MemberUnitLesson.SelectSeason m_holdingSelectSeason;

    /// <summary>
    /// The season currently highlighted, which clicks change before it is committed.
    /// </summary>
    private MemberUnitLesson.SelectSeason m_viewSelectSeason;

    /// <summary>
    /// These track the highlighted pair so buttonChange can un-highlight it before lighting a new
    /// one.
    /// </summary>
    private UISprite m_currentBase;

    private GameObject m_currentLabelSBtn;


    /// <summary>
    /// Handlers are added here once; they are additive, so running this again would fire each click
    /// twice.
    /// </summary>
    private void Start()
    {
        buttonSetting();
    }

    public void OnStart()
    {
        // Resets the view to the committed value, so a season picked without OnSet is dropped when
        // the screen restarts.
        m_viewSelectSeason = m_holdingSelectSeason;

        switch (m_viewSelectSeason)
        {
        case MemberUnitLesson.SelectSeason.All:
            buttonChange(labelSBtnAll, baseAll);
            break;

        case MemberUnitLesson.SelectSeason.Spring:
            buttonChange(labelSBtnSpring, baseSpring);
            break;

        case MemberUnitLesson.SelectSeason.Summer:
            buttonChange(labelSBtnSummer, baseSummer);
            break;

        case MemberUnitLesson.SelectSeason.Autumn:
            buttonChange(labelSBtnAutumn, baseAutumn);
            break;

        case MemberUnitLesson.SelectSeason.Winter:
            buttonChange(labelSBtnWinter, baseWinter);
            break;

        // Any other season value changes no highlight and leaves the previous button lit.
        default:

            break;
        }                
    }

    /// <summary>
    /// Commits the highlighted season and returns it, so the next OnStart restores this value.
    /// </summary>
    public MemberUnitLesson.SelectSeason OnSet()
    {
        m_holdingSelectSeason = m_viewSelectSeason;
        return m_holdingSelectSeason;
    }

    private void buttonSetting()
    {
        AppClickSoundEventClick.Get(btnAll).onClick += delegate(GameObject go)
        {
            buttonChange(labelSBtnAll, baseAll);
            m_viewSelectSeason = MemberUnitLesson.SelectSeason.All;
        };
        AppClickSoundEventClick.Get(btnSpring).onClick += delegate (GameObject go)
        {
            buttonChange(labelSBtnSpring, baseSpring);
            m_viewSelectSeason = MemberUnitLesson.SelectSeason.Spring;
        };
        AppClickSoundEventClick.Get(btnSummer).onClick += delegate (GameObject go)
        {
            buttonChange(labelSBtnSummer, baseSummer);
            m_viewSelectSeason = MemberUnitLesson.SelectSeason.Summer;
        };
        AppClickSoundEventClick.Get(btnAutumn).onClick += delegate (GameObject go)
        {
            buttonChange(labelSBtnAutumn, baseAutumn);
            m_viewSelectSeason = MemberUnitLesson.SelectSeason.Autumn;
        };
        AppClickSoundEventClick.Get(btnWinter).onClick += delegate (GameObject go)
        {
            buttonChange(labelSBtnWinter, baseWinter);
            m_viewSelectSeason = MemberUnitLesson.SelectSeason.Winter;
        };
    }

    /// <summary>
    /// Clicking Summer while Spring is lit sets Spring's base to the off sprite and label colour 0,
    /// then sets Summer's to the on sprite and colour 1. The null checks cover the first call, when
    /// nothing is lit yet.
    /// </summary>
    private void buttonChange(GameObject currentLabelSBtn, UISprite currentBase)
    {
        if (m_currentBase != null)
            m_currentBase.spriteName = "SortSelBtn_0";                

        if (m_currentLabelSBtn != null)
            m_currentLabelSBtn.GetComponent<UILabelColorContainer>().ApplyColorIndex = 0;

        m_currentBase = currentBase;
        m_currentLabelSBtn = currentLabelSBtn;

        if (m_currentBase != null)
            m_currentBase.spriteName = "SortSelBtn_1";        

        if (m_currentLabelSBtn != null)
            m_currentLabelSBtn.GetComponent<UILabelColorContainer>().ApplyColorIndex = 1;
    }
}
