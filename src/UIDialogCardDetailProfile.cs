/*
 * Fills the profile tab from master data. It looks up the card's character profile by character,
 * section and profile ID and splits its text into per-field lines, then adds the backstage and
 * flavour strings. A missing profile returns before any label is written, so the labels keep
 * whatever they showed before.
 */
using UnityEngine;
using Comm.Core.Api;

public class UIDialogCardDetailProfile : MonoBehaviour
{
    //----------------------------------------------
    [SerializeField] private UILabel m_labelAge;
    [SerializeField] private UILabel m_labelBirthday;
    [SerializeField] private UILabel m_labelHeight;
    [SerializeField] private UILabel m_labelBlood;
    [SerializeField] private UILabel m_labelJob;
    [SerializeField] private UILabel m_labelFlower;
    [SerializeField] private UILabel m_labelHobby;
    [SerializeField] private UILabel labelCv;
    [SerializeField] private UILabel labelBackStage;
    [SerializeField] private UILabel labelFlavorText;
    //----------------------------------------------
    /// <summary>初期化</summary>
    /// <param name="cardID">カードマスタID</param>
    public void Init(
          int cardID
        )
    {
        /// 参照するデータ群
        GenericObjects.Master.MCard.MCardObject card = SysMaster
            .GetCardObject(cardID);
        int charaID = card.chara_id;
        int sectionID = card.section_id;
        int profileID = card.profile_id;
        GenericObjects.Master.MCharaProfile.MCharaProfileObject charaProfile = SysMaster
            .GetCharaProfileObject(charaID, sectionID, profileID);
        // Returning here also skips the backstage and flavour labels, even though they come from
        // the card rather than the profile.
        if (charaProfile == null) { return; }

        int summary_id = charaProfile.profile_text_id;
        string summaryStr = PrideRia.FixedStringManager.Instance.GetString(
            FixedStringAppCategory.ID.D_Profile,
            summary_id);
        // One field per line, in a fixed order: the text must have at least eight lines, and index
        // 0 to 7 fill age through voice actor.
        string[] summary = summaryStr.Split('\n');

        /// 年齢
        m_labelAge.text = summary[0];
        /// 生年月日
        m_labelBirthday.text = summary[1];
        /// 身長
        m_labelHeight.text = summary[2];
        /// 血液型
        m_labelBlood.text = summary[3];
        /// 職業
        m_labelJob.text = summary[4];
        /// 好きな花
        m_labelFlower.text = summary[5];
        /// 趣味・特技
        m_labelHobby.text = summary[6];
        /// 声優
        labelCv.text = summary[7];
        /// 所属スタジオ
        labelBackStage.text = SysString.GetD_StoryBack(card.backstage_name_id);
        /// フレーバーテキスト
        labelFlavorText.text = SysString.GetD_Flavor(card.flavor_id);
    }
}
