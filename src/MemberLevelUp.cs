/*
 * Runs the member level-up screen. Init sets the title bar and the back and page-top handlers,
 * then fills m_info with the base card from MemberManager and the normal experience multiplier,
 * and plays the in-animation. m_info also receives the level-up button's GrayedOut and
 * GrayedOutRelease methods. Pressing the button gathers the card_no of each selected material that
 * holds a uCardObj and calls CardSelfTraining; its callback hands the production data and
 * great_success_flag to the Member_Game scene. Every exit plays the out-animation, deactivates
 * this object, then runs the given finish action.
 */
using System.Collections.Generic;
using UnityEngine;

using Comm.Core.Api.GenericObjects.User.UCard;

/// <summary>
/// メンバー強化(レベルアップ)画面 (Member_LevelUp.prefab): MemberManager に保持した強化メンバーと、
/// levelUpSelectData で選んだ素材の情報を出し、強化するボタンで特訓APIを送って演出へ進む
/// </summary>
public class MemberLevelUp : MonoBehaviour
{
	[Header("強化情報"), SerializeField]
	MemberLevelUpInfo						m_info			= null;

	[Header("強化するボタン"), SerializeField]
	MemberCommonBase.ButtonGrayedOut		m_btnLevelUp	= new MemberCommonBase.ButtonGrayedOut();

	[Header("アニメーション"), SerializeField]
	MemberCommonBase.AnimatorObject			m_anime			= new MemberCommonBase.AnimatorObject();

	void Awake()
	{
		// Awake runs once per object, so the handler is bound before any Init call.
		m_btnLevelUp.Set(onLevelUpButton);
	}

	public void Init()
	{
		StaticMenu staticMenu = MonoSingleton<StaticMenu>.Instance;
		staticMenu.SetTitleBarText(
			SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title04),
			SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title04_FlowText01),
			SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title04_FlowText02),
			SysString.GetMember(FixedStringAppStringMember.ID.Mb_Title04_FlowText03)
		);
		staticMenu.AddDelegate(back);
		// The begin delegate plays the out-animation first and calls staticMenu.Finish only when
		// it completes.
		staticMenu.SetBeginDelegate(() => outAnime(staticMenu.Finish));
		staticMenu.SetPageTop(back);

		// スキル経験値の倍率は通常時 (大成功の倍率は演出側で掛ける)
		double magnification = double.Parse(Comm.ApiCommManager.Instance.DataStoreReader.lowData.card.selftraining.exp.result_bonus.normal, System.Globalization.CultureInfo.InvariantCulture);
		m_info.Init(MonoSingleton<MemberManager>.Instance.LoadUCardObj(), magnification, m_btnLevelUp.GrayedOut, m_btnLevelUp.GrayedOutRelease, null, null);
		m_anime.In(AppUICollider.Off);
	}

	void back()
	{
		outAnime(() => AppScene<AppSceneMember>.Instance.JumpScene(AppSceneMember.Jump.Top));
	}

	void outAnime(System.Action finishDel)
	{
		AppUICollider.On();
		m_anime.Out(() => {
			gameObject.SetActive(false);
			finishDel();
		});
	}

	void onLevelUpButton()
	{
		UCardObject baseCard = MonoSingleton<MemberManager>.Instance.LoadUCardObj();
		MemberLevelUpInfo.ProductionData production = m_info.GetProductionData();
		List<SelectCardData> selectList = MonoSingleton<MemberManager>.Instance.levelUpSelectData.selectCardDataList;
		// 手持ちのカードは card_no で送る (倉庫の素材は levelUpSelectData の個数で MemberAPIManager が送る)
		List<long> materialCardList = new List<long>();
		foreach (SelectCardData data in selectList) {
			// Entries with a null uCardObj are skipped here, but selectList.Count passed below
			// still counts them.
			if (data.uCardObj != null) materialCardList.Add(data.uCardObj.card_no);
		}
		MonoSingleton<MemberAPIManager>.Instance.CardSelfTraining(baseCard.card_no, materialCardList, () => {
			// Read inside the completion callback; 0 maps to Success and any other flag, such as
			// 2, to Excellent.
			int greatSuccess = Comm.ApiCommManager.Instance.DataStoreReader.CardSelftraining.body.great_success_flag;
			AppSceneManager.Next(AppScreen.ScreenType.Member_Game,
				new KeyValuePair<string, object>("stagingCategory", (int)AppSceneMemberStaging.StagingCategory.LevelUp),
				new KeyValuePair<string, object>("baseCardNum", baseCard.card_no),
				new KeyValuePair<string, object>("selectCardNumCount", selectList.Count),
				new KeyValuePair<string, object>("baseCardBeforLevel", production.currentLevel),
				new KeyValuePair<string, object>("getExp", production.getExp),
				new KeyValuePair<string, object>("successDecision", (int)(greatSuccess == 0 ? LevelUpSuccessDecision.Success : LevelUpSuccessDecision.Excellent)),
				new KeyValuePair<string, object>("skillStarLevel", production.skillStarLevel),
				new KeyValuePair<string, object>("expGauge", production.gage),
				new KeyValuePair<string, object>("skillStarExp", production.skillStarCurrentPer)
			);
		});
	}
}
