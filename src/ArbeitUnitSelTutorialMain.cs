/*
 * Runs the tutorial steps of the work-unit selection screen in either New or Review mode. onStart
 * registers a start-button handler and a UI-in callback on ArbeitUnitSelMain, and each one
 * switches on the tutorial type. In New mode, a navigation message is shown and then a cursor on
 * the start button; pressing start sends the first workspot deck's two cards, moves the main
 * tutorial to TutorialIdNext and switches to the work game scene. In Review mode, a cursor points
 * at the member button, then a navigation message runs, and then the review flag is cleared and
 * the screen returns to the my page top. AppUICollider.On and Off are switched around each step.
 */
using System.Collections.Generic;

using UnityEngine;

using TutorialMainDef = TutorialData.TutorialMainDef;


public class ArbeitUnitSelTutorialMain
{
    private ArbeitUnitSelMain m_main;

    private const int TutorialId = 16;
    private const int TutorialIdNext = 17;

    public enum TutorialType
    {
        New,
        Review,
    }

    public ArbeitUnitSelTutorialMain(ArbeitUnitSelMain main_)
    {
        m_main = main_;
    }

    /// <summary>
    /// This is true only when the user's current main tutorial ID equals TutorialId.
    /// </summary>
    public static bool IsTutorial()
    {
        return SysUser.Instance.main_tutorial_id == TutorialId;
    }

    public void onStart(TutorialType tutorialType_)
    {

        m_main.AddBtnStartEvent(() =>
        {
            switch (tutorialType_)
            {
                case TutorialType.New:
                    new_AddBtnStartEvent();
                    break;
                // In Review mode the start handler does nothing.
                case TutorialType.Review:
                    review_AddBtnStartEvent();
                    break;
            }
        });

        m_main.UIIn(() =>
        {
            switch (tutorialType_)
            {
                case TutorialType.New:
                    new_UIIn();
                    break;
                case TutorialType.Review:
                    review_UIIn();
                    break;
            }
        });
    }

    private void new_AddBtnStartEvent()
    {
        AppUICollider.On();
        // Reads the first workspot deck; its two card numbers go both to the start request and to
        // the next scene's arguments.
        var deck = SysUser.Instance.u_deck_workspot[0];
        MonoSingleton<ArbeitUnitSelManager>.Instance.ConnectArbeitStart(new long[] { deck.card_no_1, deck.card_no_2 }, () =>
        {
            var args = new[]
            {
                new KeyValuePair<string, object>("areaId", m_main.AreaId),
                new KeyValuePair<string, object>("cardUnitNoList", new long[]{ deck.card_no_1, deck.card_no_2 }),
            };

            MonoSingleton<TutorialMainManager>.Instance.OffFilter();
            // The status callback is empty, and the scene switch below is issued right away
            // without waiting for it.
            SysRequestTutorial.SetMainTutorialID(TutorialIdNext, statusCode_ =>
            {
            });
            AppSceneManager.Next(AppScreen.ScreenType.Arbeit_Game, args);

        }, errorCode_ =>
        {
            // On failure only Off is called, and the screen stays where it is.
            AppUICollider.Off();
        });
    }

    private void new_UIIn()
    {
        AppUICollider.Off();

        MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialId, () =>
        {
            // The start cursor appears only after the navigation message finishes.
            MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.ArbeitStart, null);
        });
    }

    private void review_AddBtnStartEvent()
    {
    }

    private void review_UIIn()
    {
        AppUICollider.Off();
        startTutorial_review_Spot01();
    }

    private void startTutorial_review_Spot01()
    {
        AppUICollider.On();

        MonoSingleton<TutorialMainManager>.Instance.InCursor(TutorialMainDef.CursorType.ArbeitMember, () =>
        {
            // The navigation step starts from the cursor's callback, so the steps run in order.
            startTutorial_review_Navi01();
        });
    }

    private void startTutorial_review_Navi01()
    {
        AppUICollider.Off();

        MonoSingleton<TutorialMainManager>.Instance.OffCursor();
        MonoSingleton<TutorialMainManager>.Instance.InNavi(TutorialMainDef.ID.Review_Arbeit_1, JumpMyPage);
    }

    private void JumpMyPage()
    {
        // The review flag is cleared before the screen closes and the scene switch to my page.
        MonoSingleton<AppUser>.Instance.IsReview = false;
        MonoSingleton<TutorialMainManager>.Instance.OffFilter();

        m_main.UIOut(() =>
        {
            AppSceneManager.Next(AppScreen.ScreenType.Mypage_Top);
        });
    }
}
