/*
 * Drives the chat-style message sequence of a story scene: scenario commands open the message
 * panel, add bubbles, mark them read, spring-scroll to one, and close it, each delegating the
 * visuals to the engine's StoryLimeMain. Created bubbles are kept in LimeList under a key built
 * from scenario label and line, so a replayed command reuses its bubble. Each command sets a
 * status field that the engine polls through the IsWait methods, and Update advances bubble input
 * waiting frame by frame. A scroll requested before the panel has started is stored and run from
 * LateUpdate once a start call flags it.
 */
using UnityEngine;
using System.Collections.Generic;


public class StoryLimeManager : MonoBehaviour
{

   
	public enum LimeType
	{
		None = 0,
		MySelfMsg,
		MySelfImg,
		PartnerMsg,
		PartnerImg,
	}

	/// <summary>
	/// Fixed anchor offsets used instead of the panel's own anchors when LimeStart is given "Full",
	/// "Top" or "Bottom".
	/// </summary>
	const int ANCHOR_TOP = -80;
	const int ANCHOR_BOTTOM = 10;

	private const string KEY_Full = "Full";
	private const string KEY_Top = "Top";
	private const string KEY_Bottom = "Bottom";

	/// <summary>
	/// When set, new bubbles appear at once with no animation and input waiting starts immediately.
	/// </summary>
	public bool LimeBackFlag = false;

	/// <summary>
	/// Latched by StoryInputTouch and consumed by updateWaitInput; setLimeItem and LimeOn clear it
	/// so a touch made before a bubble does not skip that bubble.
	/// </summary>
	private bool m_touchFlag;

	private enum LimeStatus
	{
		None=0,
		In,
		End,
		WaitInput,
		NextCommand,
	}
	private enum LimeEffectStatus
	{
		None = 0,
		Play,
		End,
	}
	/// <summary>
	/// Elapsed-time accumulator shared by the auto-mode delay in updateEnd and the read delay in
	/// IsWaitLimeRead; SetRead and updateEnd reset it to zero.
	/// </summary>
	private float m_waitEndTime = 0.0f;
	private float m_waitReadTime = 0.0f;

	/// <summary>
	/// ラインメッセージデータ
	/// </summary>
	public class LimeItemInfo
    {

		public LimeItemInfo() { }
		public LimeItemInfo(LimeItemInfo limeItemInfo)
        {
			this.ScenarioLabel = limeItemInfo.ScenarioLabel;
			this.ScenarioLine = limeItemInfo.ScenarioLine;
			this.LimeType = limeItemInfo.LimeType;
			this.NameLabel = limeItemInfo.NameLabel;
			this.Label = limeItemInfo.Label;
			this.StampPath = limeItemInfo.StampPath;
			this.IconPath = limeItemInfo.IconPath;
			this.Time = limeItemInfo.Time;
			this.Read = limeItemInfo.Read;
			this.Position = limeItemInfo.Position;
			this.BaseColor = limeItemInfo.BaseColor;
			this.Disp = limeItemInfo.Disp;
			this.MsgKey = limeItemInfo.MsgKey;
			this.ReadNum = limeItemInfo.ReadNum;
			this.AnchorTop = limeItemInfo.AnchorTop;
			this.AnchorBottom = limeItemInfo.AnchorBottom;
		}
		public string ScenarioLabel { get; set; }
		public int ScenarioLine { get; set; }
		public LimeType LimeType { get; set; }
		public string NameLabel { get; set; }
		public string Label { get; set; }
		public string StampPath { get; set; }
		public string IconPath { get; set; }
		public string Time { get; set; }
		public bool Read { get; set; }
		public string Position { get; set; }
		public string BaseColor { get; set; }
		public bool Disp { get; set; }
		public string MsgKey { get; set; }
		public string ReadNum { get; set; }
		public int AnchorTop { get; set; }
		public int AnchorBottom { get; set; }
	}

	/// <summary>
	/// 上部・下部アンカー情報
	/// </summary>
	public class LimeAnchor
    {
		public int AnchorTop;    // 上部アンカー
		public int AnchorBottom; // 下部アンカー
	}

	/// <summary>
	/// Panel anchors read once on the first LimeStart and kept as the fallback for sides the
	/// command does not override.
	/// </summary>
	private LimeAnchor m_limeAnchor;

	private LimeStatus m_limeStatus = LimeStatus.None;
	private LimeEffectStatus m_limeStartStatus = LimeEffectStatus.None;
	private LimeEffectStatus m_limeEndStatus = LimeEffectStatus.None;
	private LimeEffectStatus m_limeReadStatus = LimeEffectStatus.None;

	private bool m_isStarted;

	/// <summary>
	/// Deferred scroll built by LimeOn before the panel has started; m_isSavedDelegate tells
	/// LateUpdate to run it.
	/// </summary>
	private System.Action onLimeStart;
	private bool m_isSavedDelegate;

	public Dictionary<string, StoryLimeItem> LimeList { get { return m_limeItemList; } }

	private Dictionary<string, StoryLimeItem> m_limeItemList = new Dictionary<string, StoryLimeItem>();

	/// <summary>
	/// Ignored while the story UI is full screen; repeated touches leave the flag set until it is
	/// consumed.
	/// </summary>
	public void StoryInputTouch()
	{
		if (MonoSingleton<StoryEngine>.Instance.storyUIManager.isFullScreen)
			return;
		if (m_touchFlag)
		{
			return;
		}
		m_touchFlag = true;
	}

	/// <summary>
	/// Returns 1 while the open animation plays and 0 otherwise; the start callback sets End, which
	/// reads as 0.
	/// </summary>
	public sbyte IsWaitLimeStart()
	{
		switch (m_limeStartStatus)
		{
			case LimeEffectStatus.None:
			case LimeEffectStatus.End:
			default:
				break;
			case LimeEffectStatus.Play:
				return 1;
		}
		return 0;
	}

	/// <summary>
	/// mArg2 picks which anchor sides are overridden, e.g. "Top" gives top -80 with the cached
	/// bottom, "Full" gives -80 and 10, and any other value keeps both cached anchors.
	/// </summary>
	public void LimeStart(StoryScenarioData data)
	{
		m_isStarted = true;

		m_limeStartStatus = LimeEffectStatus.Play;
		
		if (m_limeAnchor == null)
        {
			m_limeAnchor = new LimeAnchor();
			m_limeAnchor.AnchorTop = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorTop();
			m_limeAnchor.AnchorBottom = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorBottom();
		}
		int anchorTopValue = m_limeAnchor.AnchorTop;
		if (data.mArg2 == KEY_Full || data.mArg2 == KEY_Top) anchorTopValue = ANCHOR_TOP; 
		int anchorBottomValue = m_limeAnchor.AnchorBottom;
		if (data.mArg2 == KEY_Full || data.mArg2 == KEY_Bottom) anchorBottomValue = ANCHOR_BOTTOM;
		MonoSingleton<StoryEngine>.Instance.storyLimeMain.SetAnchor(anchorTopValue, anchorBottomValue);
		
		limeStart(data.mArg1, data.mArg4, (e) => { m_limeStartStatus = LimeEffectStatus.End; });
	}

	/// <summary>
	/// mArg4 "Off" shows the panel instantly through On, anything else animates it through In.
	/// getItem also calls this for each bubble, so a deferred scroll stored by LimeOn is flagged
	/// for LateUpdate on the next start or bubble creation.
	/// </summary>
	void limeStart(string mArg1, string mArg4, GameObjectDelegate delgate = null)
	{
		StoryLimeMain subMain = MonoSingleton<StoryEngine>.Instance.storyLimeMain;
		subMain.SetActiveAnchor(true);
		if (mArg4 == "Off")
		{
			subMain.On(mArg1, delgate);
		}
		else
		{
			subMain.In(mArg1, delgate);
		}
		if (onLimeStart != null)
		{
			m_isSavedDelegate = true;
		}
	}

	/// <summary>
	/// Returns 1 while a bubble is animating, waiting or counting its auto delay, 2 during the
	/// single NextCommand frame, and 0 when idle.
	/// </summary>
	public sbyte IsWaitLime()
	{
		switch (m_limeStatus)
		{
			case LimeStatus.In:
			case LimeStatus.End:
			case LimeStatus.WaitInput:
				return 1;
			case LimeStatus.NextCommand:
				return 2;
			case LimeStatus.None:
			default:
				return 0;
		}
	}

	// LimeItemデータの指定
	public void SetLimeItem(StoryScenarioData data)
	{
		MonoSingleton<StoryEngine>.Instance.storyMain.ClearMessageWindow();

		setLimeItem(data);
	}

	/// <summary>
	/// Unknown characters fall back to the default colour and name with no icon. The bubble is an
	/// image only when mArg3 names a texture of type "Stamp"; a non-empty mArg2 makes it the
	/// partner's side, e.g. a stamp with mArg2 "R" gives PartnerImg.
	/// </summary>
	void setLimeItem(StoryScenarioData data)
	{
		m_limeStatus = LimeStatus.In;
		m_touchFlag = false;
		string iconPath = string.Empty;
		string stampPath = string.Empty;
		string baseColor = "F9A1D0";
		string name = "ヒロイン";
		string write = "ヒロイン";

		StoryCharaData charaData;
		if (MonoSingleton<StoryEngine>.Instance.dataLoader.charaDatas.TryGetValue(data.mArg1, out charaData))
		{
			baseColor = charaData.mNameBoxColor;
			name = charaData.mNameText;
			iconPath = charaData.mFileName;
		}

		StoryTextureData imgData;
		if (MonoSingleton<StoryEngine>.Instance.dataLoader.textureDatas.TryGetValue(data.mArg3, out imgData) && imgData.mType == "Stamp")
		{
			stampPath = imgData.mFileName;
		}

		// The user placeholder is replaced by the player's heroine name only outside the story
		// viewer; otherwise the default name stays.
		if (!AppScene<AppSceneStoryMain>.Instance.storyViewerFlag && SysUser.Instance != null && SysUser.Instance.heroine_name != null)
		{
			write = SysUser.Instance.heroine_name;
		}

		LimeType limeType = LimeType.None;
		if (stampPath != string.Empty)
		{
			limeType = LimeType.MySelfImg;
			if (data.mArg2.Length > 0) limeType = LimeType.PartnerImg;
		}
		else
		{
			limeType = LimeType.MySelfMsg;
			if (data.mArg2.Length > 0) limeType = LimeType.PartnerMsg;
		}

		LimeItemInfo info = new LimeItemInfo();
		info.ScenarioLabel = MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLabel;
		info.ScenarioLine = MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLine;
		info.IconPath = iconPath;
		info.StampPath = stampPath;
		info.BaseColor = baseColor;
		info.NameLabel = name.Replace("《User》", write);
		info.Label = data.mText.Replace("《User》", write);
		info.Position = MonoSingleton<StoryEngine>.Instance.storyLimeMain.LimePosition;
		// Read is set only by the exact string "On"; any other value leaves the bubble unread.
		info.Read = (data.mArg5 == "On") ? true : false;
		info.Time = data.mArg6;
		info.LimeType = limeType;
		info.MsgKey = data.mArg7;
		info.ReadNum = string.Empty;
		info.AnchorTop = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorTop();
		info.AnchorBottom = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorBottom();
		StoryLimeItem item = getItem(info);

		// Instant display skips the End state; with the back flag the status goes straight to
		// WaitInput, and without it the status stays In.
		if (data.mArg4 == "Off" || LimeBackFlag)
		{
			item.On(null, null);
			MonoSingleton<StoryEngine>.Instance.storyLimeMain.Reposition();
			if (LimeBackFlag)
            {
				MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag(false);
				m_limeStatus = LimeStatus.WaitInput;
			}
		}
		else
		{
			GameObjectDelegate onEnd = (go) =>
			{
				m_limeStatus = LimeStatus.End;
				MonoSingleton<StoryEngine>.Instance.storyLimeMain.Reposition();
				List<string> moveTargetKeys = new List<string>(m_limeItemList.Keys);
				moveTargetKeys.Sort();
				moveTargetKeys.Reverse();
			};
			// The end callback moves the status to End so updateEnd applies the auto delay or
			// waits for input; Reposition is also passed to the item.
			item.In(onEnd, MonoSingleton<StoryEngine>.Instance.storyLimeMain.Reposition);
		}
	}

	public sbyte IsWaitLimeEnd()
	{
		switch (m_limeEndStatus)
		{
			case LimeEffectStatus.None:
			case LimeEffectStatus.End:
			default:
				break;
			case LimeEffectStatus.Play:
				return 1;
		}
		return 0;
	}

	/// <summary>
	/// Once the close animation finishes, every bubble goes back to the cache and the anchor is
	/// hidden before the status becomes End, so IsWaitLimeEnd returns 1 until all of that has run.
	/// </summary>
	public void LimeEnd(StoryScenarioData data)
	{
		m_limeEndStatus = LimeEffectStatus.Play;
		GameObjectDelegate onEnd = (go) =>
		{
			moveCacheAll(() =>
			{
				m_limeEndStatus = LimeEffectStatus.End;
			});
		};
		if (data.mArg4 == "Off")
		{
			MonoSingleton<StoryEngine>.Instance.storyLimeMain.Off(onEnd);
		}
		else
		{
			MonoSingleton<StoryEngine>.Instance.storyLimeMain.Out(onEnd);
		}
	}

	/// <summary>
	/// Counts frame time up to the delay set by SetRead, e.g. "1.2" returns 1 for about 1.2 seconds
	/// of accumulated deltaTime, then resets the status to None and returns 0.
	/// </summary>
	public sbyte IsWaitLimeRead()
	{
		switch (m_limeReadStatus)
		{
			case LimeEffectStatus.None:
			case LimeEffectStatus.End:
			default:
				break;
			case LimeEffectStatus.Play:
                if (m_waitEndTime < m_waitReadTime)
                {
					m_waitEndTime += AppTime.deltaTime;
					return 1;
				}
                else
                {
					m_limeReadStatus = LimeEffectStatus.None;
				}
				break;
        }
		return 0;
	}

	/// <summary>
	/// mArg6 must be an invariant-culture number when present, since float.Parse throws on other
	/// text; empty means 0.5 seconds. An empty mArg1 marks every bubble read, otherwise only
	/// bubbles whose MsgKey equals it.
	/// </summary>
	public void SetRead(StoryScenarioData data)
	{
		m_waitEndTime = 0;
		if (data.mArg6.Length > 0)
		{
			m_waitReadTime = float.Parse(data.mArg6, System.Globalization.CultureInfo.InvariantCulture);
		}
        else
        {
			m_waitReadTime = 0.5f;
		}
		m_limeReadStatus = LimeEffectStatus.Play;
		List<string> keys = new List<string>(m_limeItemList.Keys);
		for (int i = 0, length = keys.Count; i < length; i++)
		{
			string key = keys[i];
			if (data.mArg1.Length > 0)
			{
				if (data.mArg1 == m_limeItemList[key].StoryLimeItemInfo.MsgKey)
				{
					m_limeItemList[key].SetRead(true, data.mArg2);
				}
			}
			else
			{
				m_limeItemList[key].SetRead(true, data.mArg2);
			}
		}
	}

	public void LimeOn(StoryScenarioData data, bool isRestore = false, bool isBack = false)
	{
		// History skipping is turned off for a live command but left as is during a restore.
		if (!isRestore) MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag(false);

		m_limeStatus = LimeStatus.WaitInput;
		m_touchFlag = false;

		float power = 8.0f;
		// TryParse writes 0 to power on failure, so the default 8 is reassigned; e.g. mArg2 "abc"
		// scrolls with power 8.
		if (!float.TryParse(data.mArg2, System.Globalization.NumberStyles.Float | System.Globalization.NumberStyles.AllowThousands, System.Globalization.CultureInfo.InvariantCulture, out power)) power = 8.0f;

		bool immediate = ((data.mArg4 == "Off") || isBack) ? true : false;

		List<string> keys = new List<string>(m_limeItemList.Keys);
		bool isTop = (data.mArg3 == KEY_Top) ? true : false;
		for (int i = 0, length = keys.Count; i < length; i++)
		{
			string key = keys[i];
			StoryLimeItem item = m_limeItemList[key];
			// Only the first bubble whose MsgKey matches is scrolled to; with no match nothing
			// scrolls but the status still becomes WaitInput.
			if (data.mArg1 == item.StoryLimeItemInfo.MsgKey)
			{
				if (!m_isStarted)
				{
					// Before LimeStart has run, the scroll is stored instead of run, and a later
					// start call triggers it from LateUpdate.
					onLimeStart = () =>
					{
						MonoSingleton<StoryEngine>.Instance.storyLimeMain.SpringStart(power, item, isTop, immediate, isRestore);
					};
				}
				else
				{
					MonoSingleton<StoryEngine>.Instance.storyLimeMain.SpringStart(power, item, isTop, immediate, isRestore);
				}
				break;
			}
		}
	}

	public void StopLimeOn()
	{
		MonoSingleton<StoryEngine>.Instance.storyLimeMain.StopLimeOn();
	}

	public void EndLimeForcing()
    {
		moveCacheAll();
	}

	/// <summary>
	/// Resetting all three effect statuses to None makes IsWaitLimeStart, IsWaitLimeEnd and
	/// IsWaitLimeRead return 0 at once.
	/// </summary>
	public void ForceStop()
	{
		m_limeStartStatus = LimeEffectStatus.None;
		m_limeEndStatus = LimeEffectStatus.None;
		m_limeReadStatus = LimeEffectStatus.None;
        MonoSingleton<StoryEngine>.Instance.storyLimeMain.Stop();
		MonoSingleton<StoryEngine>.Instance.storyLimeMain.StopLimeOn();
	}

	/// <summary>
	/// Rebuilds the bubbles from a saved snapshot: bubbles whose keys are not in it are returned to
	/// the cache, and the rest are reused or created in key order.
	/// </summary>
	public void RestoreLime( Dictionary<string, LimeItemInfo> limeItemInfoPrev)
    {
		m_limeStatus = LimeStatus.None;

		if(limeItemInfoPrev == null)
        {
			return;
        }

		List<string> keysPrev = new List<string>(limeItemInfoPrev.Keys);

		if (m_limeItemList != null)
		{
			List<string> moveTargetKeys = new List<string>(m_limeItemList.Keys);
			// Keys present in both sets are kept, so those bubbles are reused by getItem with only
			// their read state updated.
			moveTargetKeys.RemoveAll(keysPrev.Contains);
			moveCache(moveTargetKeys);
		}

		// Zero-padded line numbers make keys of one label sort in line order, e.g. "Lime_A_00009"
		// before "Lime_A_00010".
		keysPrev.Sort();
		int anchorBottom = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorBottom();
		int anchorTop = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetAnchorTop();
		for (int i = 0, length = keysPrev.Count; i < length; i++)
		{
			// 出力する順に出ていくので表示順はkeysPrevの準備だけでOK
			string key = keysPrev[i];
			LimeItemInfo item = limeItemInfoPrev[key];

			// アンカーの変更
			if (item.AnchorTop != anchorBottom || item.AnchorBottom != anchorTop)
            {
				MonoSingleton<StoryEngine>.Instance.storyLimeMain.SetAnchor(item.AnchorTop, item.AnchorBottom);
				anchorBottom = item.AnchorBottom;
				anchorTop = item.AnchorTop;
			}

			StoryLimeItem lItem = getItem(item);

			if (!lItem.IsDisplay)
			{
				lItem.On(null, null);
			}

			// Setting the sibling index to the loop position makes the display order follow the
			// sorted keys.
			lItem.gameObject.transform.SetSiblingIndex(i);     
		}
	}

	void Update()
	{
		switch (m_limeStatus)
		{
			case LimeStatus.None:
				break;
			case LimeStatus.In:
				break;
			case LimeStatus.End:
				updateEnd();
				break;
			case LimeStatus.WaitInput:
				updateWaitInput();
				break;
			case LimeStatus.NextCommand:
				updateNextCommand();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Runs after every Update in the frame; the flag is cleared before the call so the stored
	/// scroll runs once.
	/// </summary>
	void LateUpdate()
	{
		if (m_isSavedDelegate)
		{
			m_isSavedDelegate = false;
			onLimeStart();
			onLimeStart = null;
		}
	}

	/// <summary>
	/// In auto mode the bubble stays 1.5 seconds before the next command; in manual mode it waits
	/// for a touch instead.
	/// </summary>
	void updateEnd()
	{
		if (MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto)
		{
			const float WAIT_TIME = 1.5f;
			if (m_waitEndTime < WAIT_TIME)
			{
				m_waitEndTime += AppTime.deltaTime;
			}
			else
			{
				m_waitEndTime = 0;
				m_limeStatus = LimeStatus.NextCommand;
			}
		}
		else
		{
			m_limeStatus = LimeStatus.WaitInput;
		}
	}

	void updateWaitInput()
	{
		if (m_touchFlag || MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto)
		{
			m_touchFlag = false;
			m_limeStatus = LimeStatus.NextCommand;
		}
	}

	/// <summary>
	/// Holds NextCommand for one frame so IsWaitLime can report 2 before returning to None.
	/// </summary>
	void updateNextCommand()
	{
		m_limeStatus = StoryLimeManager.LimeStatus.None;
	}

	StoryLimeItem getItem(LimeItemInfo limeItemInfo)
	{
		string key = "Lime_" + limeItemInfo.ScenarioLabel + "_" + string.Format("{0:00000}", limeItemInfo.ScenarioLine);
		StoryLimeItem item = null;
		if (m_limeItemList.TryGetValue(key, out item))
		{
			// ジャンプ対策で既読のみ更新する
			item.SetRead(limeItemInfo.Read, limeItemInfo.ReadNum);
		}
		else
		{
			item = MonoSingleton<StoryEngine>.Instance.storyLimeMain.GetItem(limeItemInfo);
			item.gameObject.name = key;
			m_limeItemList.Add(key, item);
		}

		limeStart(limeItemInfo.Position, "Off");

		return item;
	}

	/// <summary>
	/// すべてのメッセージを元の位置に移動させつつ、キャッシュへ移動する
	/// </summary>
	void moveCacheAll(System.Action onEnd = null)
	{
		List<string> moveTargetKeys = new List<string>(m_limeItemList.Keys);
		onEnd += () =>
		{
			MonoSingleton<StoryEngine>.Instance.storyLimeMain.SetActiveAnchor(false);
			m_limeItemList.Clear();
		};
		moveCache(moveTargetKeys, onEnd);
	}

	void moveCache(List<string> moveTargetKeys, System.Action onEnd = null)
	{
		// The keys are a separate list, so removing entries from m_limeItemList inside the loop is
		// allowed; each key must be present or the lookup throws.
		for (int i = 0, length = moveTargetKeys.Count; i < length; i++)
		{
			string key = moveTargetKeys[i];
			StoryLimeItem item = m_limeItemList[key];
			item.IsDisplay = false;
			MonoSingleton<StoryEngine>.Instance.storyLimeMain.PutItem(item);
			m_limeItemList.Remove(key);
		}

		if (onEnd != null)
		{
			onEnd();
		}
	}

}
