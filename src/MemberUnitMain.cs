/*
 * Drives a unit screen with three deck tabs (lesson, performance, favorite) that share one stats
 * header. Awake binds the tab and rename buttons. Init picks the first tab from the scene's
 * JumpUnitCategory and plays the intro animation. Every tab switch and every exit first sends the
 * deck of the tab being left through unitAPISetting, and only continues in that call's completion
 * callback. Each tab controller gets labelSet as a callback to fill the header. Exiting plays the
 * out animation, releases the tab controllers that were opened, and deactivates the object.
 */
using System.Collections.Generic;
using UnityEngine;
using PrideRia;
using System;

public class MemberUnitMain : MemberUnitCommon
{
    /// <summary>
    /// Sprite name given to m_baseMain each time a tab is switched in.
    /// </summary>
    const string UnitPanel = "Panel02";
    [Header("ステータス値")]
    [SerializeField]
    UILabel m_totalNum;
    [SerializeField]
    UILabel m_coNum;
    [SerializeField]
    UILabel m_acNum;
    [SerializeField]
    UILabel m_srNum;
    [Header("ユニット名")]
    [SerializeField]
    GameObject m_btnEdit;
    [SerializeField]
    UILabel m_labelName;
    [SerializeField]
    GameObject m_baseEdit;

    [Header("Base")]
    [SerializeField]
    UISprite m_baseMain;
    // アタッチオブジェクト
    [Header("各種タブ")]
    [SerializeField]
    GameObject m_ctrlTabLesson;
    [SerializeField]
    GameObject m_ctrlTabPerformance;
    [SerializeField]
    GameObject m_ctrlTabFavorite;
    [Header("UIGrid")]
    [SerializeField]
    UIGrid m_uiGrid;

    [SerializeField]
    [Header("アニメーショングループ")]
    AnimatorGroup m_animatorGroup = null;

    [SerializeField]
    [Header("ボタングループ")]
    ButtonBroup m_buttonGroup = null;
    /// <summary>
    /// The tab object now shown, compared by reference so a tap on the already open tab is ignored;
    /// it is null until the first switch and again after release.
    /// </summary>
    GameObject m_currentCtrlTab;

    /// <summary>
    /// These flags are set once a tab's controller has been initialised, so release calls Relase
    /// only on tabs that were actually opened.
    /// </summary>
    bool m_lessonViewFlag;
    bool m_performanceViewFlag;
    bool m_favoriteViewFlag;
    /// <summary>
    /// One-based unit number taken from labelSet and passed to the rename dialog.
    /// </summary>
    int m_currentUnitNum = 0;

  

    /// <summary>
    /// Forwards to the scene singleton; memberUnitInit reads it to choose the first tab, and
    /// release resets it.
    /// </summary>
    AppSceneMember.UnitTabCategory JumpUnitCategory
    {
        get
        {
            return AppScene<AppSceneMember>.Instance.JumpUnitCategory;
        }
        set
        {
            AppScene<AppSceneMember>.Instance.JumpUnitCategory = value;
        }
    }

    public void Awake()
    {
        // The callbacks are passed in the order of ButtonBroup.Awake's parameters: lesson,
        // performance, favorite, then unit name.
        m_buttonGroup.Awake(onLesson, onPerformance, onFavorite, onUnitName);
    }

    public void Init()
    {
        profileSetDel();
        m_uiGrid.repositionNow = true;
        memberUnitInit();
    }

    /// <summary>
    /// Bound as the static menu's back action. The current deck is sent before the out animation,
    /// so leaving waits for that call to finish.
    /// </summary>
    private void back()
    {
        unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
        {
            m_animatorGroup.AnimOutAll(delegate ()
            {
                outAnimFinishDel();
                AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
            });
        });
    }

    private void staticMenuSet(StaticMenu staticMenu_)
    {
        staticMenu_.SetTitleBarText(SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title02)
            , SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title02_FlowText01)
            , SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title02_FlowText02)
            , SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title02_FlowText03)
        );
        // All three exit routes follow the same order: send the deck, animate out, release, then
        // leave. They differ only in the final step.
        staticMenu_.AddDelegate(back);
        staticMenu_.SetBeginDelegate(delegate ()
        {
            unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
            {
                m_animatorGroup.AnimOutAll(delegate ()
                {
                    outAnimFinishDel();
                    staticMenu_.Finish();
                });
            });
        });
        staticMenu_.SetPageTop(delegate ()
        {
            unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
            {
                m_animatorGroup.AnimOutAll(delegate ()
                {
                    outAnimFinishDel();
                    AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top);
                });
            });
        });
    }

    private void memberUnitInit()
    {
        staticMenuSet(MonoSingleton<StaticMenu>.Instance);

        // For a category other than the three handled here, no tab is opened and selectUnit is not
        // changed, but the intro animation still plays.
        switch (JumpUnitCategory)
        {
            case AppSceneMember.UnitTabCategory.Lesson:
                // selectUnit is set before onLesson because unitAPISetting reads it, so the first
                // call sends the same unit type that is about to be shown.
                MonoSingleton<MemberManager>.Instance.selectUnit = Sys.UnitType.Lesson;
                onLesson();
                break;

            case AppSceneMember.UnitTabCategory.Performance:
                MonoSingleton<MemberManager>.Instance.selectUnit = Sys.UnitType.Performance;
                onPerformance();
                break;

            case AppSceneMember.UnitTabCategory.Favorite:
                MonoSingleton<MemberManager>.Instance.selectUnit = Sys.UnitType.Favorite;
                onFavorite();
                break;

        }
        
        // The intro animation starts without waiting for the tab's deck call. AppUICollider is
        // turned off only when this animation ends.
        m_animatorGroup.AnimInAll(inAnimFinishDel);
    }


    void profileSetDel()
    {
        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelSet(delegate (Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_) {  });
    }

    void inAnimFinishDel()
    {

        AppUICollider.Off();
    }

    void outAnimFinishDel()
    {
        // Release runs before deactivation so the dialog delegate and the tab controllers are
        // cleaned up while the object is still active.
        release();
        gameObject.SetActive(false);
    }

    void release()
    {
        MonoSingleton<MemberDialogManager>.Instance.ProfileUpdateDelRemove();
        m_currentCtrlTab = null;
        // Resetting the category means the next entry opens on Lesson unless the category is set
        // again first.
        JumpUnitCategory = AppSceneMember.UnitTabCategory.Lesson;
        if (m_lessonViewFlag)
        {
            m_ctrlTabLesson.GetComponent<MemberUnitLesson>().Relase();
        }
        if (m_performanceViewFlag)
        {
            m_ctrlTabPerformance.GetComponent<MemberUnitPerformance>().Relase();
        }
        if (m_favoriteViewFlag)
        {
            m_ctrlTabFavorite.GetComponent<MemberUnitFavorite>().Relase();
        }
    }

    void onLesson()
    {
        if (m_currentCtrlTab != m_ctrlTabLesson)
        {
            // The deck sent is the current selectUnit, which is the tab being left. For example,
            // with Performance open and Lesson tapped, DeckPerformance runs first and then
            // onTabCommonDel switches to Lesson.
            unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
            {
                onTabCommonDel(Sys.UnitType.Lesson, AppSceneMember.UnitTabCategory.Lesson);
            });
        }
    }

    void onPerformance()
    {
        if (m_currentCtrlTab != m_ctrlTabPerformance)
        {
            unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
            {
                onTabCommonDel(Sys.UnitType.Performance, AppSceneMember.UnitTabCategory.Performance);
            });
        }
    }

    void onFavorite()
    {
        if (m_currentCtrlTab != m_ctrlTabFavorite)
        {
            unitAPISetting(MonoSingleton<MemberManager>.Instance.selectUnit, delegate ()
            {
                onTabCommonDel(Sys.UnitType.Favorite, AppSceneMember.UnitTabCategory.Favorite);
            });
        }
    }

    /// <summary>
    /// Hides the previous tab, records the new unit type, highlights its button and initialises its
    /// controller with labelSet. It then marks the tab as opened and current.
    /// </summary>
    void onTabCommonDel(Sys.UnitType unitType_, AppSceneMember.UnitTabCategory unitTabCategory_)
    {
        if (m_currentCtrlTab != null)
        {
            m_currentCtrlTab.SetActive(false);
        }
        m_baseMain.spriteName = UnitPanel;

        MonoSingleton<MemberManager>.Instance.selectUnit = unitType_;

        m_buttonGroup.SpriteSet(unitTabCategory_);

        switch (unitType_)
        {
            case Sys.UnitType.Lesson:
                m_ctrlTabLesson.GetComponent<MemberUnitLesson>().Init(labelSet);
                m_lessonViewFlag = true;
                m_currentCtrlTab = m_ctrlTabLesson;
                break;
            case Sys.UnitType.Performance:
                m_ctrlTabPerformance.GetComponent<MemberUnitPerformance>().Init(labelSet);
                m_performanceViewFlag = true;
                m_currentCtrlTab = m_ctrlTabPerformance;
                break;
            case Sys.UnitType.Favorite:
                m_ctrlTabFavorite.GetComponent<MemberUnitFavorite>().Init(labelSet);
                m_favoriteViewFlag = true;
                m_currentCtrlTab = m_ctrlTabFavorite;
                break;
            default:
                break;
        }
    }

    void onUnitName()
    {
        // The dialog receives the one-based unit number and the name now shown. Its callback
        // writes the returned name back to the label.
        MonoSingleton<MemberDialogManager>.Instance.UnitEditNameDialogOpen(m_currentUnitNum, m_labelName.text, delegate (string unitName)
        {
            m_labelName.text = unitName;
        });
    }

    /// <summary>
    /// Sums the comedy, action and serious values of each card in the unit, looking up each card's
    /// id, level and special training in the master params. Example: cards (10, 5, 3) and (2, 4, 6)
    /// plus one empty slot give comedy 12, action 9, serious 9 and a total of 30.
    /// </summary>
    void labelSet(int currentUnitNum, string unitName, List<long?> cardNumList, bool nowLessonFlag = false)
    {
        // Turns the zero-based index into a one-based number: index 0 becomes 1.
        m_currentUnitNum = currentUnitNum + 1;
        int comedyCount = 0;
        int seriousCount = 0;
        int actionCount = 0;
        for (int i = 0, length = cardNumList.Count; i < length; i++)
        {
            // A null entry is an empty slot and adds nothing.
            if (cardNumList[i] == null) continue;

            var userCard = SysUser.GetCardObject(cardNumList[i].Value);
            var cardBaseParam = SysMaster.GetCardParamator(userCard.card_id, userCard.card_level, userCard.specialtraining);

            comedyCount += cardBaseParam.comedy;
            actionCount += cardBaseParam.action;
            seriousCount += cardBaseParam.serious;

        }
        m_labelName.text = unitName;
        m_coNum.text = comedyCount.ToString();
        m_acNum.text = actionCount.ToString();
        m_srNum.text = seriousCount.ToString();
        m_totalNum.text = (comedyCount + actionCount + seriousCount).ToString();

        // While a lesson is running, the edit base uses colour index 1 and the rename button's
        // collider is disabled, so the name can't be changed. Otherwise it uses index 0 with the
        // collider enabled.
        if (nowLessonFlag)
        {
            m_baseEdit.GetComponent<WidgetColorContainer>().ApplyColorIndex = 1;
            m_btnEdit.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            m_baseEdit.GetComponent<WidgetColorContainer>().ApplyColorIndex = 0;
            m_btnEdit.GetComponent<BoxCollider>().enabled = true;
        }
    }

    /// <summary>
    /// Picks the deck call by unit type and hands on the continuation. For a type outside the three
    /// cases, finishDel is never called, so the caller's next step does not run.
    /// </summary>
    private void unitAPISetting(Sys.UnitType rearUnitType, Action finishDel)
    {
        switch (rearUnitType)
        {
            case Sys.UnitType.Lesson:
                MonoSingleton<MemberAPIManager>.Instance.DeckLesson(finishDel);
                break;

            case Sys.UnitType.Performance:
                MonoSingleton<MemberAPIManager>.Instance.DeckPerformance(finishDel);
                break;

            case Sys.UnitType.Favorite:
                MonoSingleton<MemberAPIManager>.Instance.DeckFavorite(finishDel);
                break;
        }
    }

    /// <summary>
    /// Lazily wraps an Animator in an AnimatorHelper. In and Out stop any current playback, then
    /// play the named state and fire the stored callback when it ends.
    /// </summary>
    [Serializable]
    public class AnimatorObject
    {
        [SerializeField]
        Animator m_anime = null;

        AnimatorHelper m_animeHelper = null;

        Action m_finishDel;

        public AnimatorHelper Anime
        {
            get
            {
                if (m_animeHelper == null)
                {
                    m_animeHelper = AnimatorHelper.Get(m_anime);
                    
                }

                return m_animeHelper;
            }
        }

        public void In(Action finishDel = null)
        {
            // The callback is kept in a field, so starting In or Out again before the last one
            // ends replaces the earlier callback.
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("In", delegate (GameObject go)
            {
                onFinish();
            });
        }

        public void Out(Action finishDel = null)
        {
            m_finishDel = finishDel;
            Anime.Stop();
            Anime.Play("Out", delegate (GameObject go)
            {
                onFinish();
            });
        }

        void onFinish()
        {
            if (m_finishDel != null)
            {
                m_finishDel();
            }
        }

    }

    /// <summary>
    /// Groups the screen's animators. It holds only the ctrlUnit animator, and a null finish
    /// callback is allowed.
    /// </summary>
    [Serializable]
    class AnimatorGroup
    {
        [SerializeField]
        [Header("アニメーション-ctrlUnit")]
        AnimatorObject m_ctrlUnit;

        public void AnimInAll(Action finishDel_ = null)
        {
            m_ctrlUnit.In(delegate ()
            {
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }

        public void AnimOutAll(Action finishDel_ = null)
        {
            // The collider is switched on before the out animation starts, and inAnimFinishDel
            // switches it off after the intro.
            AppUICollider.On();
            m_ctrlUnit.Out(delegate ()
            {
                if (finishDel_ != null)
                {
                    finishDel_();
                }
            });
        }

    }

    /// <summary>
    /// Binds the tab and rename button callbacks and swaps the tab sprites so the selected tab
    /// shows its on image.
    /// </summary>
    [Serializable]
    class ButtonBroup
    {
        [SerializeField]
        [Header("稽古タブ")]
        TabBase m_lessonTab;

        [SerializeField]
        [Header("公演タブ")]
        TabBase m_performanceTab;

        [SerializeField]
        [Header("推しメンタブ")]
        TabBase m_favoriteTab;
        [SerializeField]
        [Header("ユニット名変更ボタン")]
        ButtonGrayedOut m_unitName;

        /// <summary>
        /// Each tab has an on and an off sprite name. SpriteSet gives exactly one tab its on
        /// sprite.
        /// </summary>
        const string Tab01SpriteOn = "Mb_Tab01_1";
        const string Tab01SpriteOff = "Mb_Tab01_0";

        const string Tab02SpriteOn = "Mb_Tab02_1";
        const string Tab02SpriteOff = "Mb_Tab02_0";
        
        const string Tab04SpriteOn = "Mb_Tab04_1";
        const string Tab04SpriteOff = "Mb_Tab04_0";

        public void Awake(Action lessonDel_, Action performanceDel_, Action favoriteDel_, Action unitNameDel_)
        {
            m_lessonTab.Set(lessonDel_);
            m_performanceTab.Set(performanceDel_);
            m_favoriteTab.Set(favoriteDel_);
            m_unitName.Set(unitNameDel_);
        }

        /// <summary>
        /// An unknown category leaves every tab sprite unchanged.
        /// </summary>
        public void SpriteSet(AppSceneMember.UnitTabCategory unitTabCategory_)
        {
            switch (unitTabCategory_)
            {
                case AppSceneMember.UnitTabCategory.Lesson:
                    m_lessonTab.SpriteSet(Tab01SpriteOn);
                    m_performanceTab.SpriteSet(Tab02SpriteOff);
                    m_favoriteTab.SpriteSet(Tab04SpriteOff);
                    break;

                case AppSceneMember.UnitTabCategory.Performance:
                    m_lessonTab.SpriteSet(Tab01SpriteOff);
                    m_performanceTab.SpriteSet(Tab02SpriteOn);
                    m_favoriteTab.SpriteSet(Tab04SpriteOff);
                    break;

                case AppSceneMember.UnitTabCategory.Favorite:
                    m_lessonTab.SpriteSet(Tab01SpriteOff);
                    m_performanceTab.SpriteSet(Tab02SpriteOff);
                    m_favoriteTab.SpriteSet(Tab04SpriteOn);
                    break;
            }
        }
    }
}
