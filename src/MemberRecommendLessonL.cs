/*
 * Manages two single-choice button rows, an event-boost filter and a season filter, each built
 * from ButtonBase entries whose state setter repaints the sprite and label colour. Awake wires the
 * click handlers once. Init lights the buttons from the stored initial values, and
 * SelectButtonCommit copies the current selections into those stored values for the next Init. The
 * current selection is never stored separately; it is read back from which button is On, checked
 * in a fixed order.
 */
using PrideRia;
using UnityEngine;

public class MemberRecommendLessonL : MonoBehaviour
{
    [SerializeField, Header("イベント特攻ボタングループ")]
    private EventBoostButtonGroup m_eventBoostButtonGroup;

    [SerializeField, Header("組ボタングループ")] 
    private SeasonButtonGroup m_seasonButtonGroup;

    /// <summary>
    /// No initializer, so this starts at the enum's default value until the first
    /// SelectButtonCommit.
    /// </summary>
    private MemberUnitLesson.SelectSeason m_initSeasonButton;

    /// <summary>
    /// The boost row starts on All until a selection is committed.
    /// </summary>
    private MemberUnitLesson.SelectBoost m_initEventBoostButton = MemberUnitLesson.SelectBoost.All;

    public MemberUnitLesson.SelectBoost CurrentEventBoostButton
    {
        get
        {
            return m_eventBoostButtonGroup.CurrentSelect;
        }
    }

    public MemberUnitLesson.SelectSeason CurrentSeasonButton
    {
        get
        {
            return m_seasonButtonGroup.CurrentSelect;
        }
    }

    /// <summary>
    /// Must run before Init; Init only paints the state, and clicks have no effect until these
    /// handlers are attached.
    /// </summary>
    public void Awake()
    {
        m_eventBoostButtonGroup.Awake();
        m_seasonButtonGroup.Awake();
    }

    /// <summary>
    /// Restores the last committed selections; a season value with no matching case leaves those
    /// buttons unchanged.
    /// </summary>
    public void Init()
    {
        m_eventBoostButtonGroup.Init(m_initEventBoostButton);
        m_seasonButtonGroup.Init(m_initSeasonButton);
    }

    /// <summary>
    /// Reads the selections from the button states at this moment, so they are remembered for the
    /// next Init.
    /// </summary>
    public void SelectButtonCommit()
    {
        m_initEventBoostButton = CurrentEventBoostButton;
        m_initSeasonButton = CurrentSeasonButton;
    }

    /// <summary>
    /// ボタンベースクラス
    /// </summary>
    [System.Serializable]
    private class ButtonBase
    {
        /// <summary>
        /// ボタンの押下感知
        /// </summary>
        [SerializeField, Header("コライダー")]
        private BoxCollider m_col;

        /// <summary>
        /// ボタンの文字列の色合い
        /// </summary>
        [SerializeField, Header("ColorContainer")]
        private UILabelColorContainer m_colorContainer;

        /// <summary>
        /// ボタンの背景
        /// </summary>
        [SerializeField, Header("Base")]
        private UISprite m_uiSprite;

        /// <summary>
        /// The field starts Off, but the sprite and colour are only painted the first time
        /// CurrentState is assigned.
        /// </summary>
        private ButtonState m_currentState = ButtonState.Off;

        public ButtonState CurrentState
        {
            get { return m_currentState; }

            // Every assignment repaints, even when the value does not change, so setting it keeps
            // the visuals in step with the state.
            set
            {
                m_currentState = value;
                setButtonState();
            }
        }

        private const string SpriteNameOn = "SortSelBtn_1";

        private const string SpriteNameOff = "SortSelBtn_0";

        /// <summary>
        /// Adds a click handler on the collider's object; a null del_ turns the click into a no-op.
        /// </summary>
        public void Set(System.Action del_ = null)
        {
            AppClickSoundEventClick.Get(m_col.gameObject).onClick += delegate (GameObject go)
            {
                if (del_ != null)
                {
                    del_();
                }
            };
        }

        /// <summary>
        /// On applies colour index 1 and the selected sprite; Off applies index 0 and the
        /// unselected sprite.
        /// </summary>
        private void setButtonState()
        {
            switch (m_currentState)
            {
                case ButtonState.On:
                    m_colorContainer.ApplyColorIndex = 1;
                    m_uiSprite.spriteName = SpriteNameOn;
                    break;

                case ButtonState.Off:
                    m_colorContainer.ApplyColorIndex = 0;
                    m_uiSprite.spriteName = SpriteNameOff;
                    break;
            }
        }

        /// <summary>
        /// Flips the state through the property, so the visuals are repainted as well.
        /// </summary>
        private void onButton()
        {
            switch(m_currentState)
            {
            case ButtonState.On:
                this.CurrentState = ButtonState.Off;
                break;
            case ButtonState.Off:
                this.CurrentState = ButtonState.On;
                break;
            }
        }

        public enum ButtonState
        {
            On,
            Off
        }
    }

    /// <summary>
    /// イベント特攻ボタングループ
    /// </summary>
    [System.Serializable]
    private class EventBoostButtonGroup
    {
        [SerializeField, Header("特攻劇団員")]
        private ButtonBase m_btnBoostMember;

        [SerializeField, Header("すべて")]
        private ButtonBase m_btnAll;

        /// <summary>
        /// BoostMember is checked before All, and None is returned only when neither button is On.
        /// </summary>
        public MemberUnitLesson.SelectBoost CurrentSelect
        {
            get
            {
                if(m_btnBoostMember.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectBoost.BoostMember;
                }

                if(m_btnAll.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectBoost.All;
                }

                return MemberUnitLesson.SelectBoost.None;
            }
        }

        public void Awake()
        {
            // A click calls ButtonStateChange with its own value, which turns that button On and
            // the other Off.
            m_btnBoostMember.Set(() => 
            {
                this.ButtonStateChange(MemberUnitLesson.SelectBoost.BoostMember);
            });
            m_btnAll.Set(() =>
            {
                this.ButtonStateChange(MemberUnitLesson.SelectBoost.All);
            });
        }

        public void Init(MemberUnitLesson.SelectBoost selectBoost_)
        {
            this.ButtonStateChange(selectBoost_);
        }

        /// <summary>
        /// Only BoostMember and All change anything; any other value, such as None, leaves both
        /// buttons as they were.
        /// </summary>
        public void ButtonStateChange(MemberUnitLesson.SelectBoost selectBoost_)
        {
            switch(selectBoost_)
            {
            case MemberUnitLesson.SelectBoost.BoostMember:
                this.boostMemberButtonOn();
                break;

            case MemberUnitLesson.SelectBoost.All:
                this.allButtonOn();
                break;                
            }
        }

        /// <summary>
        /// The two buttons are set together so that exactly one is On afterwards.
        /// </summary>
        private void boostMemberButtonOn()
        {
            m_btnBoostMember.CurrentState = ButtonBase.ButtonState.On;
            m_btnAll.CurrentState = ButtonBase.ButtonState.Off;
        }

        private void allButtonOn()
        {
            m_btnBoostMember.CurrentState = ButtonBase.ButtonState.Off;
            m_btnAll.CurrentState = ButtonBase.ButtonState.On;
        }
    }

    /// <summary>
    /// 組ボタングループ
    /// </summary>
    [System.Serializable]
    private class SeasonButtonGroup
    {
        [SerializeField, Header("春組")]
        private ButtonBase m_btn02;

        [SerializeField, Header("夏組")]
        private ButtonBase m_btn03;

        [SerializeField, Header("秋組")]
        private ButtonBase m_btn04;

        [SerializeField, Header("冬組")]
        private ButtonBase m_btn05;

        [SerializeField, Header("すべて")]
        private ButtonBase m_btn01;

        /// <summary>
        /// The checks run Spring, Summer, Autumn, Winter, then All; with the exclusive setters only
        /// one is On, so the order matters only if states are set some other way.
        /// </summary>
        public MemberUnitLesson.SelectSeason CurrentSelect
        {
            get
            {
                if(m_btn02.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectSeason.Spring;
                }
                if(m_btn03.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectSeason.Summer;
                }
                if(m_btn04.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectSeason.Autumn;
                }
                if(m_btn05.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectSeason.Winter;
                }
                if(m_btn01.CurrentState == ButtonBase.ButtonState.On)
                {
                    return MemberUnitLesson.SelectSeason.All;
                }

                // Reached only when no button is On, for example before any Init or after Init
                // with an unmatched value.
                return MemberUnitLesson.SelectSeason.None;
            }
        }

        /// <summary>
        /// m_btn01 is wired to All and m_btn02 through m_btn05 to Spring through Winter, so the
        /// field numbers do not follow the enum order.
        /// </summary>
        public void Awake()
        {
            m_btn02.Set(() =>
            {
                this.buttonStateChange(MemberUnitLesson.SelectSeason.Spring);
            });
            m_btn03.Set(() =>
            {
                this.buttonStateChange(MemberUnitLesson.SelectSeason.Summer);
            });
            m_btn04.Set(() =>
            {
                this.buttonStateChange(MemberUnitLesson.SelectSeason.Autumn);
            });
            m_btn05.Set(() =>
            {
                this.buttonStateChange(MemberUnitLesson.SelectSeason.Winter);
            });
            m_btn01.Set(() =>
            {
                this.buttonStateChange(MemberUnitLesson.SelectSeason.All);
            });

        }

        public void Init(MemberUnitLesson.SelectSeason selectSeason_)
        {
            this.buttonStateChange(selectSeason_);
        }

        /// <summary>
        /// Unmatched values such as None fall to the default case and leave every button untouched.
        /// </summary>
        private void buttonStateChange(MemberUnitLesson.SelectSeason selectSeason_)
        {
            switch(selectSeason_)
            {
            case MemberUnitLesson.SelectSeason.Spring:
                this.springButtonOn();
                break;

            case MemberUnitLesson.SelectSeason.Summer:
                this.summerButtonOn();
                break;

            case MemberUnitLesson.SelectSeason.Autumn:
                this.automunButtonOn();
                break;

            case MemberUnitLesson.SelectSeason.Winter:
                this.winterButtonOn();
                break;

            case MemberUnitLesson.SelectSeason.All:
                this.allButtonOn();
                break;

            default:
                break;                                
            }
        }

        /// <summary>
        /// Each of these setters writes all five buttons so that only the chosen one stays On; for
        /// example, Autumn lights m_btn04 only.
        /// </summary>
        private void springButtonOn()
        {
            m_btn02.CurrentState = ButtonBase.ButtonState.On;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
            m_btn04.CurrentState = ButtonBase.ButtonState.Off;
            m_btn05.CurrentState = ButtonBase.ButtonState.Off;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
        }

        private void summerButtonOn()
        {
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.On;
            m_btn04.CurrentState = ButtonBase.ButtonState.Off;
            m_btn05.CurrentState = ButtonBase.ButtonState.Off;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
        }

        private void automunButtonOn()
        {
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
            m_btn04.CurrentState = ButtonBase.ButtonState.On;
            m_btn05.CurrentState = ButtonBase.ButtonState.Off;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
        }

        private void winterButtonOn()
        {
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
            m_btn04.CurrentState = ButtonBase.ButtonState.Off;
            m_btn05.CurrentState = ButtonBase.ButtonState.On;
            m_btn01.CurrentState = ButtonBase.ButtonState.Off;
        }

        private void allButtonOn()
        {
            m_btn02.CurrentState = ButtonBase.ButtonState.Off;
            m_btn03.CurrentState = ButtonBase.ButtonState.Off;
            m_btn04.CurrentState = ButtonBase.ButtonState.Off;
            m_btn05.CurrentState = ButtonBase.ButtonState.Off;
            m_btn01.CurrentState = ButtonBase.ButtonState.On;
        }
    }
}
