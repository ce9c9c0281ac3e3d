/*
 * Displays the base card's icon, names, level cap, evolution stage and coin cost, and compares its
 * current values with those after a chosen material is applied. Init must run first, because the
 * detail setters read m_baseUcardObj. SetInfo then redraws the level, evolution and coin text for
 * a material, or for none when passed null. It then fires one of the two callbacks stored by Init,
 * depending on whether the coins suffice. BaseCardUpdate swaps in fresh data for the same card.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.Master.MChara;
using Comm.Core.Api.GenericObjects.User.UCard;

public class MemberEvolutionInfo : MonoBehaviour
{
    [SerializeField]
    GameObject m_linkIcon;

    [SerializeField]
    UILabel m_labelByName;

    [SerializeField]
    UILabel m_labelName;

    [SerializeField]
    UILabel m_labelLevel;

    [SerializeField]
    UILabel m_labelIconNum;

    [SerializeField]
    UILabel m_labelCoinNum;

    [SerializeField]
    UILabel m_labelRestCoin;

    [SerializeField]
    UILabel m_labelText;

    //基準となるUCard
    UCardObject m_baseUcardObj;

    //選択が行われた際に呼ばれるコールバック
    System.Action m_grayedOutDel;

    //未選択状態が行われた際に呼ばれるコールバック
    System.Action m_grayedOutReleaseDel;

    //初期化用関数
    public void Init(UCardObject uCardObj_, System.Action grayedOutDel_ = null, System.Action grayedOutReleaseDel_ = null)
    {
        m_baseUcardObj = uCardObj_;

        setTexture(m_baseUcardObj);
        setName(uCardObj_);

        // Both callbacks default to null; when the one SetInfo needs is missing, only the text is
        // redrawn.
        m_grayedOutDel = grayedOutDel_;
        m_grayedOutReleaseDel = grayedOutReleaseDel_;
    }

    //UCardの更新を行う場合素材が指定された際に呼ばれる関数(GrayedOut)
    public void BaseCardUpdate(UCardObject uCardObj_)
    {
        // Only data for the same owned card, matched by card_no, replaces the base; any other card
        // is ignored.
        if (m_baseUcardObj != null && uCardObj_ != null
        && m_baseUcardObj.card_no == uCardObj_.card_no)
        {
            m_baseUcardObj = uCardObj_;
            setTexture(m_baseUcardObj);
            setName(m_baseUcardObj);
        }
    }

    //状態による文字色の変更
    public void SetInfo(UCardObject uCardObj_)
    {
        //素材追加によるColor再設定
        bool grayedOutFlag = false;

        //主に、テキスト情報の更新
        setLevelDetail(uCardObj_);
        setEvolution(uCardObj_);

        //コインが足りるか確認
        grayedOutFlag = setCoin(uCardObj_);

        // setCoin returns true when the coins suffice, so true releases the grey-out and false
        // applies it. With a null material the cost is zero but the flag stays false, so the
        // grey-out callback fires.
        if (grayedOutFlag)
        {
            if (m_grayedOutReleaseDel != null)
            {
                m_grayedOutReleaseDel();
            }
            else
            {
                //マネージャーごとに挙動を変更させるための設定が設定されていないのでreturn
                return;
            }
        }
        else
        {
            if (m_grayedOutDel != null)
            {
                m_grayedOutDel();
            }
            else
            {
                //マネージャーごとに挙動を変更させるための設定が設定されていないのでreturn
                return;
            }
        }
    }

    //テクスチャの設定
    public void setTexture(UCardObject uCardObj_)
    {
        // With no card, the icon path for id 0 is used. The icon instance is created once under
        // m_linkIcon and reused on later calls.
        string strSprite = SysPath.GetCardIcon(0);
        if (uCardObj_ != null)
        {
            strSprite = SysPath.GetCardIcon(uCardObj_.card_id);
        }

        //生成が行われていない際は、生成を行う
        if (m_linkIcon.transform.childCount == 0)
        {
            AppUIManager.CreateInstance
            (
                "Prefab/UI/CardIcon/CardIcon",
                m_linkIcon,
                AppSceneMember.TagNameMember
            );
        }

        GameObject icon = m_linkIcon.transform.GetChild(0).gameObject;
        icon.GetComponent<UICardIcon>().SetTexture(AppResourceManager.Load<Texture>(strSprite,
                                                AppSceneMember.TagNameMember));
        //新規実装　プロフィール
        UICardIcon comIcon = icon.GetComponent<UICardIcon>();
        // A real card enables the evolution, attribute, team and rarity badges from master data; a
        // null card disables the training, group, class and rarity badges instead.
        if (uCardObj_ != null)
        {
            //カードの情報を取得
            MCardObject mCardObj = SysMaster.GetCardObject(uCardObj_.card_id);
            MCharaObject m_mCharaObj = SysMaster.GetCharaObject(mCardObj.chara_id);

            //テクスチャを設定(余計なものを付与しない
            comIcon.SetTexture(mCardObj.card_id, true, AppSceneMember.TagNameMember);
            //進化の場合
            comIcon.SetEvolution(mCardObj.bloom, mCardObj.bloom_group_id);
            comIcon.EnableEvolution(true);

            //分類
            comIcon.SetGroup((Sys.AttrType)mCardObj.attr_type);
            comIcon.EnableGroup(true);

            //所属チーム
            comIcon.SetClass((Sys.TeamType)m_mCharaObj.team_type);
            comIcon.EnableClass(true);

            //レアリティ
            comIcon.SetRarity((Sys.Rarity)mCardObj.rarity, mCardObj.bloom);
            comIcon.EnableRarity(true);
        }
        else
        {
            comIcon.EnableTraining(false);
            comIcon.EnableGroup(false);
            comIcon.EnableClass(false);
            comIcon.EnableRarity(false);
        }
        LongTapHelper lTapH = LongTapHelper.Get(icon);
        // Clearing the handler first keeps repeated calls from stacking handlers. Only a non-null
        // card gets the profile dialog on long tap, and the handler captures that card.
        lTapH.OnLongTap = null;
        if (uCardObj_ != null)
        {
            lTapH.OnLongTap += () =>
            {
                MonoSingleton<MemberDialogManager>.Instance.ProfileDialogOpen(uCardObj_);
            };
        }

        icon.GetComponent<UICardIcon>().DisabledScrollViewItem();
    }

    //名前の設定
    public void setName(UCardObject uCardObj_)
    {
        if (uCardObj_ != null)
        {

            //テキストの色
            MCardObject cardObj = SysMaster.GetCardObject(uCardObj_.card_id);
            // Texts carry NGUI colour tags. The card name goes into the bracket format string, and
            // a null card leaves only the tag.
            string colorText = "[323232FF]" + (string)SysString.GetD_CardName(cardObj.card_name_id);
            m_labelByName.text = string.Format(SysString.GetCommon(FixedStringAppStringCmn.ID.Bracket02), colorText);
            m_labelName.text = "[323232FF]" + (string)SysString.GetCharaFullName(cardObj.chara_id);
        }
        else
        {
            m_labelByName.text = "[323232FF]";
            m_labelName.text = "[323232FF]";
        }

    }

    //レベル情報の設定
    public void setLevelDetail(UCardObject uCardObj_)
    {
        //要素1
        string textLevelOriginal = string.Empty;
        //要素2
        string textLevelAfter = string.Empty;

        // Lv
        string text_Level = SysString.GetCommon(FixedStringAppStringCmn.ID.Level);
        textLevelOriginal = ("[323232FF]" + m_baseUcardObj.card_level + "/" + SysMaster.GetCardMaxLevel(m_baseUcardObj.card_id));

        // With a material, the after-cap is level_max for the rarity plus add_level for the next
        // bloom, highlighted. For example, level_max 50 and add_level 10 show level/60. Without a
        // material, both sides show the current master max.
        if (uCardObj_ != null)
        {
            //レアリティごとの最大レベル
            int maxLevel = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.param.level_max[SysMaster.GetCardObject(m_baseUcardObj.card_id).rarity];
            //進化による追加レベル数
            int maxRelease = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.bloom.add_level[(SysMaster.GetCardObject(m_baseUcardObj.card_id).bloom + 1)];
            textLevelAfter = ("[323232FF]" + m_baseUcardObj.card_level + "/" + "[FF0099FF]" + (maxLevel + maxRelease));
        }
        else
        {
            //レベル最大
            textLevelAfter = ("[323232FF]" + m_baseUcardObj.card_level + "/" + SysMaster.GetCardMaxLevel(m_baseUcardObj.card_id));
        }

        m_labelLevel.text = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet01), text_Level, textLevelOriginal, textLevelAfter);
    }

    //進化情報の設定
    public void setEvolution(UCardObject uCardObj_)
    {
        string textEvolutionOriginal = string.Empty;
        string textEvolutionAfter = string.Empty;
        string textText = string.Empty;

        MCardObject cardObj = SysMaster.GetCardObject(m_baseUcardObj.card_id);
        // The stage is shown against a fixed denominator of 2. A material shows bloom+1
        // highlighted, and the explanation key depends on whether the card is at bloom 0.
        textEvolutionOriginal = "[323232FF]" + (cardObj.bloom) + "/" + (2);

        if (uCardObj_ != null)
        {
            textEvolutionAfter = ("[FF0099FF]" + (cardObj.bloom + 1) + "[323232FF]" + "/" + (2));

            if (cardObj.bloom == 0)
            {
                textText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Evo_Text01);
            }
            else
            {
                textText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Evo_Text02);
            }

        }
        else
        {
            //素材が選択されていない
            textEvolutionAfter = "[323232FF]" + cardObj.bloom + "/" + 2;
            textText = SysString.GetMember(FixedStringAppStringMember.ID.Mb_Evo_Text02);
        }

        m_labelIconNum.text = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02), textEvolutionOriginal,textEvolutionAfter);
        m_labelText.text = textText;
    }

    //コスト情報の設定
    private bool setCoin(UCardObject uCardObj_)
    {
        //コインが足りるか
        bool grayedOutFlag = false;

        string useCoin = string.Empty;
        string useCoinHave = string.Empty;
        string useCoinOutHave = string.Empty;

        if (uCardObj_ != null)
        {
            //コスト表示
            var cardObj = SysMaster.GetCardObject(m_baseUcardObj.card_id);
            // The cost is consume_coin indexed by rarity, then by the next bloom, and remaining is
            // PossessionCoin minus that cost. Example: 1000 held and a cost of 1200 give -200 in
            // the shortfall colour and return false.
            var rarity_bloom = Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.bloom.consume_coin[cardObj.rarity];
            var useCoinRow = rarity_bloom[cardObj.bloom + 1];
            //消費後の所持コイン数
            var decreaseUseCoin = MonoSingleton<MemberManager>.Instance.PossessionCoin - useCoinRow;

            //必要コインの文字色変化
            string checkColor = "[1374E1FF]";

            //所持金額を超えている場合、色を付ける
            if (decreaseUseCoin >= 0)
            {
                checkColor = "[1374E1FF]";
                grayedOutFlag = true;
            }
            else
            {
                checkColor = "[FF0000FF]";
                grayedOutFlag = false;
            }

            useCoin = "[1374E1FF]" + useCoinRow;
            useCoinHave = "[323232FF]" + MonoSingleton<MemberManager>.Instance.PossessionCoin;
            useCoinOutHave = checkColor + decreaseUseCoin;
        }
        else
        {
            // No material means zero cost, and remaining equals the coins held.
            useCoin = "[323232FF]" + 0;
            useCoinHave = "[323232FF]" + MonoSingleton<MemberManager>.Instance.PossessionCoin;
            useCoinOutHave = "[323232FF]" + MonoSingleton<MemberManager>.Instance.PossessionCoin;
        }

        m_labelCoinNum.text = useCoin;
        // The format key used for the evolution text is reused here to show held versus remaining
        // coins.
        m_labelRestCoin.text = string.Format(SysString.GetMember(FixedStringAppStringMember.ID.Mb_InfoSet02), useCoinHave, useCoinOutHave);
        return grayedOutFlag;
    }
}
