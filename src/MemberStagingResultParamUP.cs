/*
 * Fills the result dialog content for a card that has just finished a special training. Training
 * count, adlib level and the three parameters are each shown as a before and after pair through
 * one shared fixed-string format. Text colors are NGUI color tags held in string fields set at the
 * start of OnStart. The after parameters come from the card master for the card's level and
 * training count. The before values subtract a per-rarity bonus read from the API data store.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.Master.MCard;

public class MemberStagingResultParamUp : MonoBehaviour {

    [Header("テクスチャ")]
    [SerializeField] private UITexture m_imgChr; // キャラテクスチャ
    [SerializeField] private GameObject m_plusMark; // 奇跡マーク
    [Header("名前")]
    [SerializeField] private UILabel m_labelByName; // by
    [SerializeField] private UILabel m_labelName; // 名前
    [Header("特訓")]
    [SerializeField] private UILabel m_trainingNum; // 特訓回数
    [Header("アドリブ")]
    [SerializeField] private UILabel m_labelAdlibNum; // アドリブ
    [Header("属性")]
    [SerializeField] private UILabel m_coRestNum; // コ残り体力
    [SerializeField] private UILabel m_acRestNum; // ア残り体力
    [SerializeField] private UILabel m_srRestNum; // サ残り体力

    /// <summary>
    /// NGUI color tags put in front of label parts. The default tag marks unchanged text and the
    /// positive tag marks new values.
    /// </summary>
    private string m_strColorDefault;
    private string m_strClolrPositive;
    private string m_strClolrNegative;
    private string m_strClolrMiddle;

    private const string Slash = "/";

    /// <summary>
    /// Index into the add_parameter table. OnStart sets it to the card's rarity before AddParameter
    /// is read.
    /// </summary>
    private int m_addParameter;

    private int AddParameter
    {
        get
        {
            // Returns the bonus from one training for the rarity stored in m_addParameter. An
            // index outside the table throws.
            return Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.specialtraining.add_parameter[m_addParameter];
        }
    }

    // Use this for initialization
    void Start () {
		
	}
	
	/// <summary>毎フレームごとの更新処理</summary>
	void Update () {
		
	}

    public void OnStart(long cardNum)
    {
        m_strColorDefault = "[323232FF]";
        m_strClolrPositive = "[FF0099FF]";
        m_strClolrNegative = "[1374E1FF]";
        m_strClolrMiddle = "[FF0000FF]";

        UCardObject ucard = SysUser.GetCardObject(cardNum);
        MCardObject card = SysMaster.GetCardObject(ucard.card_id);
        int cardLevel = ucard.specialtraining;

        // Parameters for the card's current state, already including the latest training.
        var tarCard = SysMaster.GetCardParamator(ucard.card_id, ucard.card_level, cardLevel);

        int paramComedy = tarCard.comedy;
        int paramAction = tarCard.action;
        int paramSerious = tarCard.serious;

        int bloom = card.bloom;

        string cardName = SysString.GetD_CardName(card.card_name_id);
        string charaName = SysString.GetCharaFullName(card.chara_id);

        m_labelByName.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Cmn, 338), cardName);
        m_labelName.text = charaName;

        // Training is shown as previous/3 then current/3, with the new count colored. For example,
        // specialtraining 2 gives 1/3 before and 2/3 after.
        int trainingNum = cardLevel - 1;
        string resultBefore = m_strColorDefault + trainingNum.ToString() + Slash + 3;
        string resultAfter = m_strClolrPositive + cardLevel.ToString() + m_strColorDefault + Slash + 3;
        m_trainingNum.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 340), resultBefore, resultAfter);

        // The adlib skill level is derived from the training count and shown out of 4, with the
        // before value one lower.
        int adlibSkillLevel = SysUser.GetAdlibSkillLevel(cardLevel);
        string resultAdlibBefore = m_strColorDefault + (adlibSkillLevel - 1).ToString() + Slash + 4;
        string resultAdlibAfter = m_strClolrPositive + adlibSkillLevel.ToString() + m_strColorDefault + Slash + 4;
        m_labelAdlibNum.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 340), resultAdlibBefore, resultAdlibAfter);

        // 特訓前のパラメータはAddParameterを引いて表示する
        m_addParameter = card.rarity;
        // Before values are the current ones minus a single bonus. With comedy 120 and a bonus of
        // 15, the label shows 105 before and 120 after.
        int addParam = AddParameter;

        string coResultBefore = m_strColorDefault + (paramComedy - addParam).ToString();
        string coResultAfter = m_strClolrPositive + paramComedy.ToString();
        m_coRestNum.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 340), coResultBefore, coResultAfter);

        string acResultBefore = m_strColorDefault + (paramAction - addParam).ToString();
        string acResultAfter = m_strClolrPositive + paramAction.ToString();
        m_acRestNum.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 340), acResultBefore, acResultAfter);

        string srResultBefore = m_strColorDefault + (paramSerious - addParam).ToString();
        string srResultAfter = m_strClolrPositive + paramSerious.ToString();
        m_srRestNum.text = string.Format(PrideRia.FixedStringManager.Instance.GetString(FixedStringAppCategory.ID.Member, 340), srResultBefore, srResultAfter);

        string imagePath = SysPath.GetCard02(ucard.card_id);
        m_imgChr.mainTexture = AppResourceManager.Load<Texture>(imagePath, "MemberStaging");// テクスチャを画像に入れ替え

        // The plus mark appears only at bloom 2 or more, with a sprite per rarity. A rarity
        // outside N, R, SR and SSR keeps whatever sprite the prefab already had.
        if (bloom >= 2)// 〇印の表示非表示
        {
            switch ((Sys.Rarity)card.rarity)
            {
                case Sys.Rarity.N:
                    m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity01";
                    break;
                case Sys.Rarity.R:
                    m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity02";
                    break;
                case Sys.Rarity.SR:
                    m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity03";
                    break;
                case Sys.Rarity.SSR:
                    m_plusMark.GetComponent<UISprite>().spriteName = "Plus02_Rarity04";
                    break;
            }
            m_plusMark.SetActive(true);
        }
        else
        {
            m_plusMark.SetActive(false);
        }
    }
}
