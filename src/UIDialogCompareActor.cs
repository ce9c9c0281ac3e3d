/*
 * Shows the card being replaced next to one candidate card chosen from the member list, so the two
 * can be compared. It extends the member-change dialog. Additional binds UIDialogCompareActorMain
 * once. beforeIn clears any earlier choice each time the dialog opens. onClick toggles a single
 * target card, redraws the before panel with m_u_card and the after panel with the target, and
 * enables the right button only while a target is chosen. Tapping a card inside the compare view
 * opens its detail dialog, with the event boost badge and coefficient when the card has a boost
 * entry.
 */
using System.Collections.Generic;
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UCard;

public class UIDialogCompareActor : UIDialogMemberChange
{
    /// <summary>
    /// Assigned in Additional; beforeIn, drawBefore and drawAfter all call into it, so Additional
    /// must have run before the dialog is opened.
    /// </summary>
    protected UIDialogCompareActorMain m_scrollView;

    public UIDialogCompareActor() { }

    /// <summary>
    /// Null means no comparison card is chosen, which is also the state in which the right button
    /// is disabled.
    /// </summary>
    public UCardObject Targer_u_card { get; private set; }

    public override void Additional<T>(System.Action<long> selectFinishDel, System.Action finishDel, string tagName)
    {
        base.Additional<T>(selectFinishDel, finishDel, tagName);
        // Runs after base.Additional, so the base view, tag name and button handlers are already
        // set up.
        m_scrollView = ui.GetComponent<UIDialogCompareActorMain>();
        
        m_scrollView.Setup(tagName, card_num =>
        {
            inDialog(card_num); //詳細
        });

    }

    protected override void beforeIn()
    {
        initialization();
        // initialization runs first, so every open starts with no target and both panels redrawn
        // before the view receives the boost list.
        m_scrollView.BeforeIn(m_eventBoostCardObjectList, m_isBoostParam);
    }

    private void initialization()
    {
        Targer_u_card = null;
        enablePosButton(false);
        drawBefore(m_u_card);
        drawAfter(Targer_u_card);
    }

    protected override void onClick(UCardObject u_card)
    {
        //カード非選択制限中
        if (MonoSingleton<CardIconManager>.Instance.GetVirtualData(u_card).tempData.greyedOut == true)
        {
            // Greyed-out cards ignore taps, and the current target and its frame stay as they
            // were.
            return;
        }

        // The frame on the previous target is always cleared first; on a new selection it is
        // redrawn on the new card, so at most one card carries the frame.
        if (Targer_u_card != null)
        {
            MonoSingleton<CardIconManager>.Instance.SetSelectFrame(
                new List<UCardObject>() { Targer_u_card }, false);
        }
        // Tapping the current target again deselects it: the target is cleared, the button is
        // disabled and the after panel is drawn with null.
        if (u_card == Targer_u_card)
        {
            initialization();
        }
        else
        {
            Targer_u_card = u_card;
            enablePosButton(true);
            drawBefore(m_u_card);
            drawAfter(Targer_u_card);
            MonoSingleton<CardIconManager>.Instance.SetSelectFrame(
                             new List<UCardObject>() { Targer_u_card }, true);
        }
    }

    private void drawAfter(UCardObject u_card)
    {
        m_scrollView.DrawAfrer(u_card, m_eventBoostCardObjectList, m_isBoostParam);
    }

    private void drawBefore(UCardObject u_card)
    {
        m_scrollView.DrawBefore(u_card, m_eventBoostCardObjectList, m_isBoostParam);
    }

    private void inDialog(UCardObject u_card)
    {
        // The boost entry is looked up by card_id in the list passed to In; a coefficient is
        // passed only when m_isBoostParam is set.
        var boostCard = SysMaster.GetBoostCardObject(m_eventBoostCardObjectList, u_card.card_id);
        if (boostCard != null)
        {
            if(m_isBoostParam)
            {
                // parameter_coefficient is a string here; double.Parse throws if it is not a
                // number in the invariant culture.
                inCardDetailDialog(u_card, null, null, double.Parse(boostCard.parameter_coefficient, System.Globalization.CultureInfo.InvariantCulture), (UICardIcon.SeasonBadge)boostCard.boost_type);
            }
            else
            {
                inCardDetailDialog(u_card, null, null, null, (UICardIcon.SeasonBadge)boostCard.boost_type);
            }
        }
        else
        {
            // Without a boost entry, the detail shows no badge and no coefficient.
            inCardDetailDialog(u_card, null, null, null, UICardIcon.SeasonBadge.None);
        }
    }

    private void enablePosButton(bool enable)
    {
        // button comes from the UIDialog base; only its right button is toggled here.
        var component = button.GetComponent<UIDialogButton>();
        component.EnableRight(enable);
    }

}
