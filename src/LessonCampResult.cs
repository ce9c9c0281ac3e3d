/*
 * Shows the result of a card's special training. Initialize fills the card icon, labels and gauge
 * from the old training record. In plays the entry animation and then runs a gauge fill and a
 * cut-in count side by side, moving from the old record toward the new one. Both coroutines read
 * the records that Initialize stores, so Initialize must run before In. When the gauge finishes,
 * the text animation plays, a closing cue sounds and In's action runs; Out plays the exit
 * animation and then calls its own action.
 */
using Comm.Core.Api.GenericObjects.Master.MCard;
using Comm.Core.Api.GenericObjects.User.UEventTrainingCard;
using UnityEngine;

public class LessonCampResult : MonoBehaviour {
	[SerializeField]
	private CommonCardGauges m_commonCardGauges;
	[SerializeField]
	private CommonLinkIcon m_commonLinkIcon;
	[SerializeField]
	private UILabel m_text01;
	[SerializeField]
	private UILabel m_text02;
	[SerializeField]
	private UILabel m_trainingNum;
	[SerializeField]
	private Animator m_resultAnimation;
	[SerializeField]
	private Animator m_textAnimation;

	private UEventTrainingCardObject m_oldEventTrainingCardObject;
	private UEventTrainingCardObject m_newEventTrainingCardObject;

	/// <summary>
	/// Format string read from m_text01 during Initialize; CountUp reuses it to show each step
	/// number.
	/// </summary>
	private string m_text01FixedString;

	/// <summary>
	/// Event's maximum special-training count, shown as the label's denominator.
	/// </summary>
	private int m_denominator;
	private int m_molecule;

	public void Initialize(int eventId_, UEventTrainingCardObject oldEventTrainingCardObject_, UEventTrainingCardObject newEventTrainingCardObject_, string uiText_, string tagName) {
		m_oldEventTrainingCardObject = oldEventTrainingCardObject_;
		m_newEventTrainingCardObject = newEventTrainingCardObject_;
		m_commonLinkIcon.gameObject.SetActive(true);
		var icon = m_commonLinkIcon.GetIcon(tagName);
		var mCardObject = SysMaster.GetCardObject(newEventTrainingCardObject_.card_id);
		var rarity = (Sys.Rarity)mCardObject.rarity;
		var bloom = mCardObject.bloom;
		icon.SetTexture(newEventTrainingCardObject_.card_id, true, tagName);
		icon.EnableRarity(true);
		icon.SetRarity(rarity, bloom);
		m_text01FixedString = Sys.GetFixedString(m_text01);
		m_text01.text = string.Format(m_text01FixedString, 0);
		m_text02.text = uiText_;
		m_denominator = SysMaster.GetEventCardMaxSpecialtraining(eventId_);
		m_molecule = oldEventTrainingCardObject_.specialtraining;
		m_trainingNum.text = "[323232FF]" + m_molecule + "/" + m_denominator;

		var trainingNum = SysUser.Get_TRA_SpecialTra_fillAmount(oldEventTrainingCardObject_);
		m_commonCardGauges.SetTraining(oldEventTrainingCardObject_.specialtraining, trainingNum);

		// A get_flag of 1 shows the joined mark; any other value shows not joined.
		if (newEventTrainingCardObject_.get_flag == 1) {
			// 取得済みを表示する
			icon.EnableJoin(true);
			icon.SetJoin(UICardIcon.JoinType.Joined);	
		} else {
			// 未取得を表示する
			icon.EnableJoin(true);
			icon.SetJoin(UICardIcon.JoinType.NotJoin);	
		}
	}

	public void SetTrainingGauge(int fullIndex_, float fillAmount_) {
		m_commonCardGauges.SetTraining(fullIndex_, fillAmount_);
	}

	private System.Action endAction;
	public void In(System.Action action_) {

		// A null action leaves any earlier endAction in place, so an older callback can still
		// fire.
		if (action_ != null) {
			endAction = action_;
		}

		// Both coroutines start only after the In animation ends, and they run at the same time.
		AnimatorHelper.Get(m_resultAnimation).Play("In", delegate(GameObject go) {
			StartCoroutine(GaugeUp());
			StartCoroutine(CountUp());
		}, null);
	}

	private System.Collections.IEnumerator GaugeUp() {
		//開始時のゲージの量.
		var oldFillAmount = SysUser.Get_TRA_SpecialTra_fillAmount(m_oldEventTrainingCardObject);
		var newFillAmount = SysUser.Get_TRA_SpecialTra_fillAmount(m_newEventTrainingCardObject);

		var addSpeed = 0.04f;

		//増えている量.
		var addValue = (newFillAmount - oldFillAmount);
		// A new fill below the old one means the gauge passed full, so 1 is added: old 0.8 and new
		// 0.2 give -0.6, which becomes 0.4.
		while (addValue < 0) {
			addValue++;
		}

		//増えた量のトータル.
		var addTotal = 0f;

		var totalFillAmount = oldFillAmount;
		var totalSpecialtraining = m_oldEventTrainingCardObject.specialtraining;

		// The gauge grows 0.04 per frame, so 0.4 takes ten frames; each time the fill reaches 1 it
		// drops by 1, and the count rises by one with a sound.
		while (addTotal < addValue) {
			if (totalFillAmount >= 1) {
				totalFillAmount--;
				totalSpecialtraining++;
				m_trainingNum.text = "[FF0099FF]" + totalSpecialtraining + "[323232FF]/" + m_denominator;

				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson02", null);
			}

			m_commonCardGauges.SetTraining(totalSpecialtraining, totalFillAmount);

			addTotal += addSpeed;
			totalFillAmount += addSpeed;
			yield return 0;
		}

		//最後は余計な数字がつかないように最終的な値を入れる.
		m_commonCardGauges.SetTraining(m_newEventTrainingCardObject.specialtraining, newFillAmount);
		// When the count rose, the level-up cue replays only if it is not still playing, and the
		// new count gets the highlight tag.
		if (m_oldEventTrainingCardObject.specialtraining < m_newEventTrainingCardObject.specialtraining) {
			if (AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.getCueState("se_Lesson02") != CriAtomExPlayback.Status.Playing) {
				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson02", null);
			}

			m_trainingNum.text = "[FF0099FF]" + m_newEventTrainingCardObject.specialtraining + "[323232FF]/" + m_denominator;

		} else {
			m_trainingNum.text = "[323232FF]" + m_newEventTrainingCardObject.specialtraining + "/" + m_denominator;
		}

		AnimatorHelper.Get(m_textAnimation).Play("In", delegate(GameObject go) {
			// last judge
			if (m_newEventTrainingCardObject.specialtraining == 3) {
				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson18", null);
			} else {
				AppScene<AppSceneLesson>.Instance.lessonSeCueSheet.playSe("se_Lesson04", null);
			}

			// endAction runs only after the text animation ends, once the gauge has settled.
			if (endAction != null) {
				endAction();
			}
		}, null);
	}

	private System.Collections.IEnumerator CountUp() {
		// Each new cut-in is one step: play a cue, show the step number for 0.1 s, then stop the
		// cue. A zero or negative difference shows nothing.
		var slideInCount = m_newEventTrainingCardObject.cutin_count - m_oldEventTrainingCardObject.cutin_count;
		for (int i = 1; i <= slideInCount; i++) {
			string CueNameCoin = "1";
			AppScene<AppSceneLesson>.Instance.lessonResultCueSheet.playSe(CueNameCoin, null);
			m_text01.text = string.Format(m_text01FixedString, i);
			yield return new WaitForSeconds(0.1f);
			AppScene<AppSceneLesson>.Instance.lessonResultCueSheet.stop(CueNameCoin, false);
		}
	}

	public void Out(System.Action action_) {
		AnimatorHelper.Get(m_resultAnimation).Play("Out", delegate(GameObject go) {
			if (action_ != null) {
				action_();
			}
		}, null);
	}
}
