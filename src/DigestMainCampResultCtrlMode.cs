/*
 * Drives the camp result panel for one card. Init builds the card icon from the card data held
 * before the camp, picks the Mode_Level, Mode_Skill or Mode_Both animation, decides which of the
 * level and skill parts take part, and chooses the closing sound. OnStart then runs as a
 * coroutine: it hands a tap action to its caller, runs both part coroutines, and waits until the
 * parts in play report finished or a tap sets the skip flag. It then plays the sound, calls Finish
 * on both parts and invokes the finish delegate given to Init.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using System.Collections;
using UnityEngine;

/// <summary>
/// 解放結果
/// </summary>
public class DigestMainCampResultCtrlMode : DigestMainAnimator
{
	/// <summary>リンクアイコンゲームオブジェクト</summary>
	[SerializeField]
	private GameObject m_linkIcon;
	/// <summary>レベルアップ制御</summary>
	[SerializeField]
	private DigestMainCampResultCtrlModeItemBase m_ctrlLevel;
	/// <summary>スキルレベルアップ制御</summary>
	[SerializeField]
	private DigestMainCampResultCtrlModeItemBase m_ctrlSkill;

	/// <summary>タップエリアのアクション保持領域</summary>
	private System.Action m_tapAreaAction;
	/// <summary>レベルアップ帰還アニメを終了させる</summary>
	private bool m_pointEffectSkip;
	/// <summary>終了デリゲート</summary>
	private System.Action m_finishDel;
	/// <summary>カードが存在する</summary>
	private bool m_hasCard;
	/// <summary>スキルが存在する</summary>
	private bool m_hasSkill;
	/// <summary>SE</summary>
	private AppCueSheet m_appCueSheet;
	/// <summary>カードの成長 max 再生音</summary>
	private string m_appCueName;

	/// <summary>
	/// 初期化
	/// </summary>
	public void Init(DigestMainManager.CampResultType campResultType_, System.Action finishDel_)
	{
		m_appCueSheet = MonoSingleton<AppCueSheetManager>.Instance.getCueSheet(SysSound.GetDigestSe().cueSheetName);

		UICardIcon _cardIcon = AppUIManager.CreateInstance("Prefab/UI/CardIcon/CardIcon.prefab", m_linkIcon, "DigestMain").GetComponent<UICardIcon>();

		int __cardId = AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject.card_id;
		MCardObject _card = SysMaster.GetCardObject(__cardId);
		UICardIcon.JoinType _type = UICardIcon.JoinType.NotJoin;
		// The icon shows Joined only when get_flag is exactly 1; any other value leaves NotJoin.
		if (AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject.get_flag == 1) _type = UICardIcon.JoinType.Joined;

		_cardIcon.SetTexture(__cardId, false, "DigestMain");
		_cardIcon.EnableRarity(true);
		_cardIcon.SetRarity((Sys.Rarity)_card.rarity, _card.bloom);
		_cardIcon.EnableJoin(true);
		_cardIcon.SetJoin(_type);

		m_finishDel = finishDel_;

		string animName = "";
		switch (campResultType_)
		{
		case DigestMainManager.CampResultType.Card:
			animName = "Mode_Level";
			m_hasCard = true;
			break;
		case DigestMainManager.CampResultType.Skill:
			animName = "Mode_Skill";
			m_hasSkill = true;
			break;
		case DigestMainManager.CampResultType.Both:
		// Both and any value not listed above land here, so both parts count toward the wait in
		// OnStart.
		default:
			animName = "Mode_Both";
			m_hasCard = true;
			m_hasSkill = true;
			break;
		}
		Play(animName, null, null);

		// Both parts are initialised whatever the type, because OnStart starts both of their
		// coroutines.
		m_ctrlLevel.Init();
		m_ctrlSkill.Init();

		// The action only raises the skip flag that the wait loop in OnStart polls.
		m_tapAreaAction = () => 
		{
			m_pointEffectSkip = true;
			m_tapAreaAction = null;
		};

		bool _isLvMax = false;
		if (m_hasCard)
		{
			int _id = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId;
			UEventTrainingCardObject _trainingCardObject = SysUser.GetEventTrainingCardObject(_id);
			int _lvAfter = _trainingCardObject.card_level;
			int _mLvMax = SysMaster.GetEventCardMaxLevel(_id);
			// For example, a card at level 50 with a master maximum of 50 sets the flag; if any
			// part in play is at its maximum, se_Digest10 is chosen.
			_isLvMax |= _lvAfter == _mLvMax;
		}
		if (m_hasSkill)
		{
			int _id = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId;
			UEventTrainingCardObject _trainingCardObject = SysUser.GetEventTrainingCardObject(_id);
			int _lvAfter = _trainingCardObject.star_level;
			int _mLvMax = SysMaster.GetEventCardStartMaxLevel(_id);
			_isLvMax |= _lvAfter == _mLvMax;
		}
		m_appCueName = _isLvMax ? "se_Digest10" : "se_Digest12";
	}

	/// <summary>
	/// 演出開始
	/// </summary>
	public IEnumerator OnStart(System.Action<System.Action> setTapDelegate_)
	{
		//カード情報が表示されるまで待つ
		yield return new WaitForSeconds(0.2f);

		//はてなアイコンタップ受け取れるように
		setTapDelegate_(m_tapAreaAction);

		//終了しているか確認用
		bool _ctrlLevelIsFinish = m_hasCard ? false : true;
		// Parts not in play start as finished, so the loop waits only on the shown ones even
		// though both coroutines run.
		bool _ctrlSkillIsFinish = m_hasSkill ? false : true;

		//レベルアップ帰還演出開始
		Coroutine _coroutineLevel = StartCoroutine(m_ctrlLevel.OnStart(() => { _ctrlLevelIsFinish = true; }));
		Coroutine _coroutineSkill = StartCoroutine(m_ctrlSkill.OnStart(() => { _ctrlSkillIsFinish = true; }));

		//終了しているか確認
		while (!_ctrlLevelIsFinish || !_ctrlSkillIsFinish)
		{
			// A tap stops both part coroutines and lets each TapSkip jump its display to the end
			// state; their finish callbacks are then never called, so the loop is left by break.
			if (m_pointEffectSkip)
			{
				StopCoroutine(_coroutineLevel);
				StopCoroutine(_coroutineSkill);
				m_ctrlLevel.TapSkip();
				m_ctrlSkill.TapSkip();
				break;
			}
			yield return false;
		}

		yield return new WaitForSeconds(0.2f);

		// SE再生
		m_appCueSheet.playSe( m_appCueName );

		//終了しているならアニメ終了
		m_ctrlLevel.Finish();
		m_ctrlSkill.Finish();

		//終了コールバック
		m_finishDel();

		yield return true;
	}
}
