/*
 * Shows the star level part. Init puts the star level from before the camp in the level label and
 * prepares the after value and the arrow hidden. OnStart reveals the arrow and then the after
 * value over about 0.9 seconds before calling the finish delegate. TapSkip reveals both at once.
 */
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using UnityEngine;

/// <summary>
/// 解放リザルト　要素スキルレベルアップ
/// </summary>
public class DigestMainCampResultCtrlModeItemSkill : DigestMainCampResultCtrlModeItemBase
{
	/// <summary>レベルアップ矢印ゲームオブジェクト</summary>
	[SerializeField]
	private GameObject m_arrow;
	[SerializeField]
	private UILabel m_lvNumAfter;

	/// <summary>
	/// 初期化
	/// </summary>
	public override void Init()
	{
		int _id = AppScene<AppSceneDigestMain>.Instance.Info.EventInfo.eventId;
		UEventTrainingCardObject _trainingCardObjectBefore = AppScene<AppSceneDigestMain>.Instance.Info.Digest.CampInfo.beforeCardObject;
		UEventTrainingCardObject _trainingCardObject = SysUser.GetEventTrainingCardObject(_id);
		int _lvBefore = _trainingCardObjectBefore.star_level;
		int _lvAfter = _trainingCardObject.star_level;
		int _mLvMax = SysMaster.GetEventCardStartMaxLevel(_id);

		setLabelSkillLevel(_lvBefore);
		m_lvNumAfter.text = _lvAfter.ToString();
		// Both are hidden here so that OnStart or TapSkip can reveal them; the level label keeps
		// showing the before value.
		m_lvNumAfter.gameObject.SetActive(false);

		m_arrow.gameObject.SetActive(false);

		string _label2text = SysUser.Get_TRA_Star_string_Digest(_trainingCardObject);
		SetLabelText(_label2text);
	}

	/// <summary>
	/// 演出開始
	/// </summary>
	public override System.Collections.IEnumerator OnStart(System.Action finishDel_)
	{
		// The waits are 0.2, 0.5 and 0.2 seconds, so finishDel_ runs about 0.9 seconds after the
		// start.
		yield return new WaitForSeconds(0.2f);

		m_arrow.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.5f);

		m_lvNumAfter.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.2f);

		//終了デリゲートコール
		finishDel_();

		yield return true;
	}

	/// <summary>
	/// タップスキップ
	/// </summary>
	public override void TapSkip()
	{
		m_arrow.gameObject.SetActive(true);
		m_lvNumAfter.gameObject.SetActive(true);
	}

	/// <summary>
	/// レベルのラベルセット
	/// </summary>
	public void setLabelSkillLevel(int level_)
	{
		SetLabelLevel(AppScene<AppSceneDigestMain>.Instance.StringData.DigestCamp.DialogSkillLevel(level_));
	}
}
