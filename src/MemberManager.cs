/*
 * Member singleton that exposes the current user's deck arrays, coin and card counts as live views
 * over SysUser and the card data managers, and holds values shared between member screens. On
 * Start it resolves the continued lesson deck number, loads the skill star data set and builds the
 * member card data, so StarSkillLevelMax depends on Start having run. Screens hand a selected card
 * to each other through SaveCardNum and LoadUCardObj. Bloom and similar flows call
 * CheckMinCardCout to keep at least a minimum number of counted cards after a removal.
 * ButtonGrayedOutSet switches a button between enabled and grayed by collider and color index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static Sys;
using Comm.Core.Api.GenericObjects.Master.MEventBoostCard;
using Comm.Core.Api.GenericObjects.User.UCard;
using Comm.Core.Api.GenericObjects.User.UDeckBattle;
using Comm.Core.Api.GenericObjects.User.UDeckFavorite;
using Comm.Core.Api.GenericObjects.User.UDeckLesson;
using Comm.Core.Api.GenericObjects.User.UDeckPerformance;
using Comm.Core.Api.GenericObjects.User.UDeckWorkspot;
using PrideRia;
/// <summary>
/// メンバー管理クラス
/// </summary>
public class MemberManager : MonoSingleton<MemberManager>
{
    /// <summary> ユーザー情報の取得 </summary>
    public Comm.Core.Api.GenericObjects.User.UserObject UserData { get { return SysUser.Instance; } }
    /// <summary> レッスンのユニット情報 取得・代入 </summary>
    public Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] LessonUnitData { get { return UserData.u_deck_lesson; } private set { UserData.u_deck_lesson = value; } }
    /// <summary> パフォーマンスのユニット情報 取得・代入 </summary>
    public Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] PerformanceUnitData { get { return UserData.u_deck_performance; } private set { UserData.u_deck_performance = value; } }
    /// <summary> バトルのユニット情報 取得・代入 </summary>
    public Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] BattleUnitData { get { return UserData.u_deck_battle; } private set { UserData.u_deck_battle = value; } }
    /// <summary> 好きな曲のユニット情報 取得・代入 </summary>
    public Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] FavoriteUnitData { get { return UserData.u_deck_favorite; } private set { UserData.u_deck_favorite = value; } }
    /// <summary> ワークスポットのユニット情報 取得・代入 </summary>
    public Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject[] WorkSpotUnitData { get { return UserData.u_deck_workspot; } private set { UserData.u_deck_workspot = value; } }

    /// <summary> 所持金 取得 </summary>
    public int PossessionCoin { get { return UserData.u_status.coin; } }
    /// <summary> 開花BOOSTリスト  </summary>
    private List<MEventBoostCardObject> m_mEventBoostObjList;
    /// <summary>
    /// Built on first access as a copy of the master boost card array and reused afterwards, so
    /// later replacement of that master array is not reflected here.
    /// </summary>
    public List<MEventBoostCardObject> MEventBoostObjList { get {
            if(m_mEventBoostObjList == null)
            {
                m_mEventBoostObjList = new List<MEventBoostCardObject>(SysMaster.Instance.m_event_boost_card);
            } return  m_mEventBoostObjList; } }

    /// <summary> メンバー最大所持数 取得 </summary>
    public int MaxPossessionMember { get { return SysUser.CardCountMax; } }
    /// <summary> メンバー 現状所持数 取得 </summary>
    public int MemberCardCount { get { return MonoSingleton<MemberCardDataManager>.Instance.memberCardDataList.Count; } }

    /// <summary> ストレージ 最大所持数 取得 </summary>
    public int MaxPossessionStorage { get { return Comm.ApiCommManager.Instance.DataStoreReader.lowData.user.card_storage_count_max; } }
    /// <summary> ストレージ 現状所持数 取得 </summary>
    public int StorageCardCount { get { return MonoSingleton<MemberCardDataManager>.Instance.storageCardDataList.Count; } }
    /// <summary> 誘導配列  </summary>
    private const int MultiListCount = 10;
    /// <summary>
    /// Minimum number of counted cards (see CheckMinCardCout) that must remain after the selected
    /// cards are removed.
    /// </summary>
    const int MinCardCount = 6;

    public Sys.UnitType selectUnit;
    /// <summary>
    /// Deck number of the continued main lesson, or 0 when none is recorded; set in Start.
    /// </summary>
    public int continueDeckNo;

    SkillStarDataSet m_skillStarDataSet;

    //ソートタイプ変換の辞書
    public Dictionary<SortFilterCommon.SortType, SortFilterCommon.SortType> levelUpSortType
        = new Dictionary<SortFilterCommon.SortType, SortFilterCommon.SortType>()
        {
        { SortFilterCommon.SortType.BloomCount,SortFilterCommon.SortType.BloomCount},
        { SortFilterCommon.SortType.SpecialTrainingLevel,SortFilterCommon.SortType.SpecialTrainingLevel},
        { SortFilterCommon.SortType.CardIntimacy,SortFilterCommon.SortType.CardIntimacy},
        { SortFilterCommon.SortType.Total,SortFilterCommon.SortType.Total },
        { SortFilterCommon.SortType.Comedy, SortFilterCommon.SortType.Comedy },
        { SortFilterCommon.SortType.Action, SortFilterCommon.SortType.Action },
        { SortFilterCommon.SortType.Serious, SortFilterCommon.SortType.Serious }
        };

    /// <summary>
    /// Card handed between screens through SaveCardNum and LoadUCardObj; null until a card is
    /// saved.
    /// </summary>
    Comm.Core.Api.GenericObjects.User.UCard.UCardObject m_uCardObj;

    public LevelUpSelectData levelUpSelectData;

    /// <summary>ボタンの状態</summary>
    public enum BtnGrayedOutType
    {
        /// <summary>OFF</summary>
        OFF = 0,
        /// <summary>ON</summary>
        ON = 1,
    }
    private void Start()
    {
        // Start order: continue deck number, then the skill star data used by StarSkillLevelMax,
        // then card data creation in MemberCardDataManager.
        lessonContinue();
        m_skillStarDataSet = AppResourceManager.Load<SkillStarDataSet>("ScriptableObject/Skill/SkillStar.asset", "Member");

        MonoSingleton<MemberCardDataManager>.Instance.CreateCardData();
    }

    /// <summary>
    /// スキルスター最大レベルを計算
    /// </summary>
    public int StarSkillLevelMax(int? skillStarId)
    {
        // Returns 0 for a null id. Otherwise it takes the effect type of the first skill star
        // entry with that id, then the highest mSkillLevel among effect entries of that type; e.g.
        // effect type 3 with entries at levels 1, 5 and 3 gives 5. An unknown id leaves effect at
        // 0, so entries of effect type 0 decide the result.
        int maxLv = 0;
        if(skillStarId != null)
        {
            int skillStarNum = m_skillStarDataSet.skillStarDataList.Count;
            int listCnt = m_skillStarDataSet.skillStarEffectDataList.Count;
            int effect = 0;

            // スキルの種類を取得
            for (int index = 0; index < skillStarNum; index++)
            {
                SkillStarData skillStarData = m_skillStarDataSet.skillStarDataList[index];
                if (skillStarData.mSkillStartID == skillStarId.GetValueOrDefault() && skillStarId != null)
                {
                    effect = skillStarData.mEffectType;
                    break;
                }
            }

            // 指定されたスキルの最大レベルを取得
            for (int index = 0; index < listCnt; index++)
            {
                SkillStarEffectData skillStarEffect = m_skillStarDataSet.skillStarEffectDataList[index];
                if (effect == skillStarEffect.mEffectTypeId && skillStarEffect.mSkillLevel > maxLv)
                {
                    maxLv = skillStarEffect.mSkillLevel;
                }
            }
        }
        return maxLv;
    }

    public void ButtonGrayedOutSet(GameObject btnObj, GameObject labelBtnObj, GameObject baseObj, BtnGrayedOutType btnGrayedOutType)
    {
        // ON disables the BoxCollider and OFF re-enables it; the enum's int value (OFF 0, ON 1)
        // also becomes the color index on the label and base containers. Any of the three objects
        // may be null and is then skipped.
        if (btnObj != null)
        {
            switch (btnGrayedOutType)
            {
                case BtnGrayedOutType.ON:
                    btnObj.GetComponent<BoxCollider>().enabled = false;
                    break;
                case BtnGrayedOutType.OFF:
                    btnObj.GetComponent<BoxCollider>().enabled = true;
                    break;
            }
        }

        if (labelBtnObj != null)
        {
            labelBtnObj.GetComponent<UILabelColorContainer>().ApplyColorIndex = (int)btnGrayedOutType;
        }

        if (baseObj != null)
        {
            baseObj.GetComponent<WidgetColorContainer>().ApplyColorIndex = (int)btnGrayedOutType;
        }
    }

    /// <summary>
    /// cardNum 保持
    /// </summary>
    public void SaveCardNum(Comm.Core.Api.GenericObjects.User.UCard.UCardObject uCardObj_)
    {
        m_uCardObj = uCardObj_;
    }
    /// <summary>
    /// cardNum 読み込み
    /// </summary>
    public Comm.Core.Api.GenericObjects.User.UCard.UCardObject LoadUCardObj()
    {
        return m_uCardObj;
    }

    /// <summary>
    /// 最低所持数制限をしているか
    /// </summary>
    public bool CheckMinCardCout(List<UCardObject> uCardObjList_, List<UCardObject> selectUCardObjList_)
    {
        int checkCount = 0;

        // Works on a copy, so the caller's list is not changed.
        List<UCardObject> newUCardObjList = new List<UCardObject>(uCardObjList_);

        int selectCount = selectUCardObjList_.Count;

        List<UCardObject> removeUCardObjList = new List<UCardObject>();

        for(int index = 0; index < selectCount;index++)
        {
            // Each selected card is matched by card_no to the first such card in the list,
            // skipping null entries; only cards found are queued for removal.
            UCardObject tmp = uCardObjList_.Find(x => x != null && selectUCardObjList_[index] != null && x.card_no == selectUCardObjList_[index].card_no);
            if(tmp != null)
            {
                removeUCardObjList.Add(tmp);
            }
        }

        // RemoveAll with Contains drops every entry equal to a found card.
        newUCardObjList.RemoveAll(removeUCardObjList.Contains);

        int count = newUCardObjList.Count;
        for (int index = 0; index < count; index++)
        {
            Comm.Core.Api.GenericObjects.Master.MCard.MCardObject cardObj_ = SysMaster.GetCardObject(newUCardObjList[index].card_id);
            Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject mCharaObj_ = SysMaster.GetCharaObject(cardObj_.chara_id);
            // Only cards whose chara type is none of Main, Sub or Mob are counted.
            if (mCharaObj_.chara_type != (int)Sys.CharaType.Main &&
                mCharaObj_.chara_type != (int)Sys.CharaType.Sub &&
                mCharaObj_.chara_type != (int)Sys.CharaType.Mob)
                checkCount++;
        }
        // True means the remaining count is below MinCardCount (6) and the selection should be
        // refused; e.g. 7 counted cards minus one counted selection leaves 6, giving false, while
        // 6 minus one leaves 5, giving true.
        return checkCount < MinCardCount;
    }

    /// <summary>
    /// レッスン選択の画面から
    /// </summary>
    void lessonContinue()
    {
        // use_deck_no is nullable; a missing continue record or deck number yields 0.
        if (UserData.u_continue.continue_main != null && UserData.u_continue.continue_main.use_deck_no != null)
            continueDeckNo = (int)UserData.u_continue.continue_main.use_deck_no;
        else
            continueDeckNo = 0;
    }
}
