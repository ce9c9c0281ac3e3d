/*
 * Shows one card stack of up to five sheets and plays a card sound as sheets turn. CardCheck
 * stores the count and sets this object's animation event hook to cardInSe, so animation events
 * fired later only sound for sheets within that count.
 */
using UnityEngine;
using PrideRia;

public class MemberStagingLevelUpCard : MonoBehaviour
{
    public GameObject ctrlCard;    //カード
    public GameObject ctrlCardSheet;    //カード

    //選択したカードの枚数
    private int m_selectCardCount;

    void Start ()
    {
	
	}

    void Update ()
    {
	
	}

    ////////////////////////////////////////////////
    /// カードの枚数チェック
    ////////////////////////////////////////////////
    public void CardCheck( int selectCardCount )
    {
        //親から選択したカードの枚数を持ってくる
        m_selectCardCount = selectCardCount;

        //カード捲る時の音鳴らす
        gameObject.GetComponent<AnimationEventHelper>().Event = cardInSe;

        //レイヤー1
        if (selectCardCount >= 1)
        {
            // Each sheet state up to the count is played in turn. For example, a count of 3 plays
            // Card_Sheet_01 to 03, and a count of 0 plays none.
            AnimatorHelper.Get(ctrlCardSheet).Play("Card_Sheet_01");
        }
        //レイヤー2
        if (selectCardCount >= 2)
        {
            AnimatorHelper.Get(ctrlCardSheet).Play("Card_Sheet_02");
        }
        //レイヤー3
        if (selectCardCount >= 3)
        {
            AnimatorHelper.Get(ctrlCardSheet).Play("Card_Sheet_03");
        }
        //レイヤー4
        if (selectCardCount >= 4)
        {
            AnimatorHelper.Get(ctrlCardSheet).Play("Card_Sheet_04");
        }
        //レイヤー5
        if (selectCardCount >= 5)
        {
            AnimatorHelper.Get(ctrlCardSheet).Play("Card_Sheet_05");
        }
    }
    ////////////////////////////////////////////////
    /// カードのSE
    ////////////////////////////////////////////////
    void cardInSe( int index )
    {
        // The event index is compared with the stored count. With a count of 3, indices 0 to 2
        // play se_card03 and higher indices stay silent. The card SE cue sheet is registered on
        // every sound.
        if (m_selectCardCount > index)
        {
            SysSound.CueSheetInfo cardSe = SysSound.GetCardSe();
            AppCueSheet appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.addCueSheetList(cardSe.cueSheetName, false, cardSe.cueSheetPath);
            appCueSheet.playSe("se_card03");
        }
    }
}
