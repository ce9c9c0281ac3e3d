/*
 * Plays the single-capsule gacha reveal. A capsule arrives in the colour of the drawn item's
 * rarity, the item icon loads, the matching light colour plays, and then the item is shown, held
 * and removed. StartCapsuleAnimation reads the item from the scene's latest scout response, then
 * hands off to itemAnimation and then to OutAnimation. The chain shares m_waitAnimation with the
 * animation-end callbacks and with a tap on the capsule collider, so either one ends the current
 * wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo;

public class EventGachaCapsuleSingle : MonoBehaviour
{
    public Animator capsuleAnimation;
    public BoxCollider capsuleColider;
    public SpriteTexture imgItem;
    public Animator ligthColorAnimation;
    bool m_waitAnimation;

    /// <summary>
    /// Maps option2_id to the capsule clip suffix. Rarity 4 reuses the SR capsule, and any other
    /// value gives an empty suffix, so a clip name comes out as "Capsule_In_".
    /// </summary>
    string capsuleRarityStr(int rarity_)
    {
        var str = string.Empty;

        switch (rarity_) {
        case 1:
            str = "N";
            break;
        case 2:
            str = "R";
            break;
        case 3:
            str = "SR";
            break;
        case 4:
            str = "SR";
            break;
        }
        return str;
    }

    /// <summary>
    /// Same mapping for the light colour and item clips, except that rarity 4 gets its own SSR
    /// suffix.
    /// </summary>
    string ligthColorRarityStr(int rarity_)
    {
        var str = string.Empty;

        switch (rarity_) {
        case 1:
            str = "N";
            break;
        case 2:
            str = "R";
            break;
        case 3:
            str = "SR";
            break;
        case 4:
            str = "SSR";
            break;
        }
        return str;
    }

    public IEnumerator StartCapsuleAnimation(int itemNumber_, int playType_)
    {
        // Set before the tap handler is attached, so a tap can end the wait below even before any
        // clip callback fires.
        m_waitAnimation = true;

        //カプセルを押したら飛ばす
        UIEventListener.Get(capsuleColider.gameObject).onClick = (go) => {
            m_waitAnimation = false;
        };

        var kameponItem = AppScene<AppSceneEventGacha>.Instance.ScoutKamepon.body.kamepon.item_event_info[itemNumber_];

        var capsuleRarity = capsuleRarityStr(kameponItem.option2_id);

        var ligthColorRarity = ligthColorRarityStr(kameponItem.option2_id);

        switch (playType_) {
        case 1:
            //Playボタンを押した場合
            AnimatorHelper.Get(capsuleAnimation)
                .Stop();
            // Always enters as an N capsule, then for rarity above 1 plays a change clip;
            // option2_id 3, for example, gives "Capsule_Chg_NtoSR". For any play type other than 1
            // or 2 no clip starts, and only a tap ends the wait below.
            AnimatorHelper.Get(capsuleAnimation)
                .Play("Capsule_In_N", go => {
                    if(kameponItem.option2_id != 1)
                        AnimatorHelper.Get(capsuleAnimation).Play("Capsule_Chg_Nto" + capsuleRarity, go2 => {
                            m_waitAnimation = false;
                        });
                    else
                        m_waitAnimation = false;
                });
            break;
        case 2:
            //PlayMultiボタンを押した場合
            AnimatorHelper.Get(capsuleAnimation)
                .Stop();
            AnimatorHelper.Get(capsuleAnimation)
                .Play("Capsule_In_" + capsuleRarity, go => {
                    m_waitAnimation = false;
                });
            break;
        }

        yield return null;

        Texture item_image = AppResourceManager.Load<Texture>(SysPath.GetIcon(kameponItem.type, kameponItem.option_id),"EventGacha");
        imgItem.Texture = item_image;

        AnimatorHelper.Get(ligthColorAnimation).Stop();
        AnimatorHelper.Get(ligthColorAnimation).Play("Color_" + ligthColorRarity);

        // Ends when the last clip callback or a capsule tap clears the flag.
        while(m_waitAnimation)
            yield return null;

        AnimatorHelper.Get(capsuleAnimation)
            .Stop();
        AnimatorHelper.Get(capsuleAnimation)
            .Play("Capsule_On_" + capsuleRarity);
        yield return StartCoroutine(itemAnimation(ligthColorRarity));
    }

    IEnumerator itemAnimation(string ligthColorRarity_)
    {
        m_waitAnimation = true;

        AnimatorHelper.Get(capsuleAnimation)
            .Play("Item_In_" + ligthColorRarity_, go => {
                m_waitAnimation = false;
            });

        while(m_waitAnimation)
            yield return null;

        // Item_On_ has no end callback, so this wait ends only through the capsule tap handler.
        m_waitAnimation = true;

        AnimatorHelper.Get(capsuleAnimation)
            .Stop();
        AnimatorHelper.Get(capsuleAnimation)
            .Play("Item_On_" + ligthColorRarity_);

        while(m_waitAnimation)
            yield return null;

        yield return StartCoroutine(OutAnimation());

    }

    IEnumerator OutAnimation()
    {
        // A local flag, so a capsule tap cannot cut the exit clip short.
        bool wait = true;
        AnimatorHelper.Get(capsuleAnimation)
            .Play("Item_Out", go => {
                wait = false;
            });

        while(wait)
            yield return null;
    }
}
