/*
 * Runs one rookie task panel. Init reads the user's progress and the master row for its ID, keeps
 * the counts, flags, jump link and first reward, then fills the gauge, labels, colours, reward
 * icon and click handler. ChallengeRookieMain then asks PlayOff for the starting state,
 * GetRewardItem for a pending reward, and PlayTurn or Off to animate it. A task that is both
 * cleared and received starts Off. Any other task starts On. A task that is cleared but not
 * received returns its reward and can turn.
 */
using UnityEngine;
using Comm.Core.Api.GenericObjects.User;
using Comm.Core.Api.GenericObjects.Master;
using Comm.Core.Api.GenericObjects;
using Comm.Core.Api.GenericObjects.Others;

/// <summary>
/// 敏腕Pタブパネルメイン
/// </summary>
public class ChallengeRookiePanelMain : MonoBehaviour {

    #region const

	//パフォーマンス
	private const int Performance = 1;
	//フレンドリクエスト
	private const int FriendRequest = 2;
	//フレンドスカウト
	private const int FriendScout = 3;
	//練習
	private const int Practice = 4;
	//ランク
	private const int Rank = 5;
	//メインストーリー
	private const int MainStory = 6;
	//カードレベル
	private const int CardLevel = 7;
	//劇場
	private const int Theater = 8;
	//引き継ぎ
	private const int PassingCode = 9;


	#endregion

	#region SerializeField Field

	[SerializeField]
	private Animator m_animeMain = null;

	[SerializeField]
	private UILabel m_labelDetail = null;

	[SerializeField]
	private UILabel m_labelNum = null;

	[SerializeField]
	private UISprite m_spriteGauge = null;
	[SerializeField]
	private UISprite m_spriteGaugeBase = null;

	[SerializeField]
	private UITexture m_item = null;

	[SerializeField]
	private UILabel m_labelItem = null;

	[SerializeField]
	private UILabel m_labelJump = null;

	[SerializeField]
	private PrideRia.WidgetColorContainer m_colorBack = null;
    [SerializeField]
    private PrideRia.UILabelColorContainerMaster m_colorFrontLabel = null;
    [SerializeField]
    private UISprite m_spriteFront = null;

	[SerializeField]
	private BoxCollider m_col = null;

	#endregion

	private AnimatorHelper m_anime = null;

	/// <summary>
	/// Set only by GetRewardItem. PlayTurn does nothing until it is true.
	/// </summary>
	private bool m_isTurn = false;

	private int m_rookieID = 0;

	private int m_count_clear = 0;

	private int m_receipt_flag = 0;

	private int m_clear_flag = 0;

	private int m_rookieExplanationID = 0;

	private int m_task_rookie_type = 0;

	private int? m_max_clear_count = 0;

	private long m_transition_link = 0;

	/// <summary>
	/// ChallengeRookieMain sets this to its endScreen, which plays the screen's Out animation and
	/// then calls the action passed in.
	/// </summary>
	public System.Action<System.Action> BeforeJump;

	private Sys.RewardItem m_rewardItem = new Sys.RewardItem();

	public void Init(int task_rookie_id) {

		m_anime = AnimatorHelper.Get(m_animeMain);


		//SysUser/SysMasterより持ってくる
		UTaskRookie.UTaskRookieObject userTaskRookie = SysUser.GetTaskRookieObject(task_rookie_id);
		MTaskRookie.MTaskRookieObject mTaskRookie = SysMaster.GetTaskRookieObject_01(task_rookie_id);

		m_rookieID = task_rookie_id;

		// A missing user row is treated as not yet started: zero clears and both flags 0.
		m_count_clear = userTaskRookie != null ? userTaskRookie.clear_count : 0;

		m_receipt_flag = userTaskRookie != null ? userTaskRookie.receipt_flag : 0;

		m_clear_flag = userTaskRookie != null ? userTaskRookie.clear_flag : 0;

		m_rookieExplanationID = mTaskRookie.task_rookie_explanation_id;

		m_task_rookie_type = mTaskRookie.task_rookie_type;

		m_max_clear_count = mTaskRookie.max_clear_count;

		m_transition_link = mTaskRookie.transition_link.Value;

		// Only the first reward entry is shown and handed out.
		ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject item = mTaskRookie.reward.item_event_info [0];
		m_rewardItem.type = item.type;
		m_rewardItem.num = item.num;
		m_rewardItem.option_id = item.option_id;

		setGauge ();
		setLabel ();
		setColor ();
		setTexture ();
		setPress ();
	}

	private void setGauge() {

		// Performance is 1, so the gauge is hidden for tasks that need at most one clear. Example:
		// 3 clears of 5 shows "3/5" and fills the gauge to 0.6.
		if (m_max_clear_count == null || m_max_clear_count <= Performance) {
			m_spriteGauge.gameObject.SetActive (false);
			m_spriteGaugeBase.gameObject.SetActive (false);
			m_labelNum.text = string.Empty;
		} else {
			m_spriteGauge.gameObject.SetActive (true);
			m_spriteGaugeBase.gameObject.SetActive (true);

			m_labelNum.text = m_count_clear + "/" + m_max_clear_count;

			m_spriteGauge.fillAmount = (float)m_count_clear / (int)m_max_clear_count;
		}

	}

	private void setLabel() {

		//タスク内容のラベル
		string message = SysString.GetD_RookieText (m_rookieExplanationID);

		// For these IDs the explanation text takes the required clear count as format argument 0.
		// Other IDs leave the label text unchanged.
		switch (m_rookieID) {
		case Performance:
		case FriendScout:
		case Practice:
		case Rank:
		case MainStory:
		case CardLevel:
		case Theater:
			m_labelDetail.text = string.Format (message, m_max_clear_count);
			break;
		case FriendRequest:
		case PassingCode:
			m_labelDetail.text = message;
			break;
		}
		//報酬内容のラベル
		string itemName = SysString.GetRewardItem(m_rewardItem.type, m_rewardItem.option_id, SysString.CardNameType.Default, SysString.TitleNameType.TwoLine);
		
		string itemNum = SysString.GetRewardNum(m_rewardItem.type, m_rewardItem.num, m_rewardItem.option_id);
		string itemUnit = SysString.GetRewardUnit(m_rewardItem.type, m_rewardItem.option_id);

		m_labelItem.text = itemName + itemNum + itemUnit;

		string buttonMessage = null;
		// Each ID picks the button caption for where the panel jumps. An ID outside 1 to 9 sets
		// the label text to null.
		switch (m_rookieID) {
		case Performance:
		case Practice:
		case Rank:
		case Theater:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToActing);
			break;
		case FriendRequest:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToFriend);
			break;
		case FriendScout:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToScout);
			break;
		case MainStory:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToStory);
			break;
		case CardLevel:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToTraining);
			break;
		case PassingCode:
			buttonMessage = SysString.GetCommon (FixedStringAppStringCmn.ID.ToMenu);
			break;
		}

		m_labelJump.text = buttonMessage;

	}

	private void setColor() {

		// IDs 1 to 9 map to colour indexes 0 to 8 and to sprite names such as Ch_RookPanel_03 for
		// ID 3.
		m_colorBack.ApplyColorIndex = m_rookieID - 1;
		m_colorFrontLabel.ApplyColorIndex = m_rookieID - 1;
        m_spriteFront.spriteName = string.Format("Ch_RookPanel_0{0}", m_rookieID);
	}

	private void setTexture() {

		//報酬画像
		string convertPath = SysPath.GetIcon(m_rewardItem.type, m_rewardItem.option_id);

		m_item.mainTexture = AppResourceManager.Load<Texture> (convertPath, AppSceneChallengeRookie.TagName);

	}

	private void setPress() {

		// A click does not navigate at once: BeforeJump receives jump and runs it after its own
		// work. If no BeforeJump is assigned, the click does nothing.
		AppClickSoundEventClick.Get(m_col.gameObject).onClick +=
		GameObject => {
			if(BeforeJump != null) {
				BeforeJump(jump);
			}
		};
	}

	private void jump() {

		// AppScreen.GetScreen converts the master data's transition_link to a screen type.
		AppSceneManager.Next(AppScreen.GetScreen((ulong)m_transition_link));

	}

	public bool PlayOff () {

		// ChallengeRookieMain counts such a panel as already done. Every other panel, including
		// one cleared but not yet received, starts in On with its collider enabled.
		if (m_clear_flag == 1 && m_receipt_flag == 1) {
			Off ();
			return true;
		}
		playOn ();
		return false;
	}

	public void PlayTurn(System.Action finishDel = null) {

		if(m_isTurn) {
			playTurn (finishDel);
		}
	}


	public Sys.RewardItem GetRewardItem() {
		
		if (m_clear_flag == 1 && m_receipt_flag == 0) {
			m_isTurn = true;
			return m_rewardItem;
		}
		// Covers the never-cleared case. clear_flag 1 with receipt_flag 1 also returns null,
		// because that reward is already received.
		if (m_clear_flag == 0 && m_receipt_flag == 0) {
			return null;
		}
		return null;
	}

	private void playTurn(System.Action finishDel = null) {

		// The collider is disabled for Turn and Off, so a flipped panel no longer starts a jump.
		m_col.enabled = false;
		playAnime ("Turn", finishDel);
	}

	private void playOn(System.Action finishDel = null) {

		m_col.enabled = true;
		playAnime ("On", finishDel);
	}

	public void Off(System.Action finishDel = null) {

		//クリアしていなかったら処理しない
		if(m_clear_flag == 0) {
			return;
		}
		m_col.enabled = false;

		playAnime ("Off", finishDel);
	}


	private void playAnime(string state, System.Action finishDel = null) {

		GameObjectDelegate playFinish = (go) => {
			if (finishDel != null) {
				finishDel ();
			}
		};

		// Stopping first lets a new state replace one that is still playing. finishDel runs when
		// the new state finishes.
		m_anime.Stop ();
		m_anime.Play(state, playFinish);
	}


}
