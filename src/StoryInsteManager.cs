/*
 * Places, centers, restores and removes inste items during story playback, and reports progress to
 * the caller through two status values. Scenario commands enter through InsteStart, SetInste,
 * SetCenter and InsteEnd. These drive the shared storyInsteMain view, whose animation callbacks
 * move m_insteStatus and m_insteMainStatus forward. Update then takes a finished item through a
 * touch wait or an auto timer to NextCommand, which lasts one frame before going back to None.
 * Items are kept in m_insteItemList, keyed by scenario label and line, so replaying the same line
 * reuses its item.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoryInsteManager : MonoBehaviour
{
	/// <summary>
	/// The copy constructor copies every property and then rebuilds Key, so Key always matches the
	/// copied label and line.
	/// </summary>
	public class InsteItemInfo
	{
		public InsteItemInfo()
		{
		}
		public InsteItemInfo(InsteItemInfo insteItemInfo)
		{
			this.ScenarioLabel = insteItemInfo.ScenarioLabel;
			this.ScenarioLine = insteItemInfo.ScenarioLine;
			this.CharaName = insteItemInfo.CharaName;
			this.Label = insteItemInfo.Label;
			this.ImgPath = insteItemInfo.ImgPath;
			this.IconPath = insteItemInfo.IconPath;
			this.Good = insteItemInfo.Good;
			this.InsteKey = insteItemInfo.InsteKey;
			this.Position = insteItemInfo.Position;
			this.HashTag = insteItemInfo.HashTag;
			this.Comment = insteItemInfo.Comment;
			this.VoiceLabel = insteItemInfo.VoiceLabel;
			this.IsInsteMain = insteItemInfo.IsInsteMain;
			this.IsGood = insteItemInfo.IsGood;
			this.SetKey();
		}

		public string ScenarioLabel { get; set; }
		public int ScenarioLine { get; set; }

		public string CharaName { get; set; }							// キャラクター名
		public string Label { get; set; }								// キャラクター回想名
		public string ImgPath { get; set; }								// 画像ファイル名
		public string IconPath { get; set; }							// アイコンファイル名
		public string Position { get; set; }							// 位置
		public string InsteKey { get; set; }							// インステキー
		public int Good { get; set; }									// good数
		public string HashTag { get; set; }								// ハッシュタグ
		public string Comment { get; set; }								// コメント
		public string VoiceLabel { get; set; }							// ボイスラベル
		public bool IsInsteMain { get; set; }							// メインのインステ
		public bool IsGood { get; set; }								// good済み

		public string Key { get; set; }									// キー　ScenarioLabel + ScenarioLine

		public void SetKey()
		{
			Key = "Inste_" + ScenarioLabel + "_" + string.Format("{0:00000}", ScenarioLine);
		}
		/// <summary>
		/// Wraps VoiceLabel in a throwaway scenario record tagged with the Inste command name so
		/// the engine sound manager can play it.
		/// </summary>
		public void PlayVoice()
		{
			var scenarioData = new StoryScenarioData();
			scenarioData.mVoice = VoiceLabel;
			scenarioData.mCommand = StoryCommandName.Inste.ToString();
			MonoSingleton<StoryEngine>.Instance.soundManager.SoundPlay(scenarioData, "voice", false);
		}
	}

	enum InsteStatus
	{
		None,
		In,
		CenterOn,
		End,
		WaitInput,
		NextCommand,
	}

	enum InsteMainStatus{
		None,
		Play,
		End,
	}

	/// <summary>
	/// Set during history replay: items then take the good values passed in, appear without an
	/// entry animation and center immediately.
	/// </summary>
	public bool InsteBackFlag;
	bool m_touchFlag;
	Dictionary<string, StoryInsteItem> m_insteItemList = new Dictionary<string, StoryInsteItem>();
	public Dictionary<string, StoryInsteItem> InsteList
	{
		get { return m_insteItemList; }
	}
	float m_waitEndTime;
	InsteStatus m_insteStatus;
	InsteMainStatus m_insteMainStatus;
	
	/// <summary>
	/// Returns 1 while an item is animating or waiting, 2 during the single frame it is ready for
	/// the next command, and 0 when idle.
	/// </summary>
	public sbyte IsWaitInsteCommand()
	{
		switch (m_insteStatus)
		{
		case InsteStatus.In:
		case InsteStatus.CenterOn:
		case InsteStatus.End:
		case InsteStatus.WaitInput:
			return 1;
		case InsteStatus.NextCommand:
			return 2;
		case InsteStatus.None:
		default:
			return 0;
		}
	}
	/// <summary>
	/// Returns 1 only between a start or end request and its animation callback; End and None both
	/// give 0.
	/// </summary>
	public sbyte IsWaitInsteMain()
	{
		switch (m_insteMainStatus)
		{
		case InsteMainStatus.Play:
			return 1;
		case InsteMainStatus.None:
		default:
			return 0;
		}
	}
	
	/// <summary>
	/// In and CenterOn are not handled here; they change only through the animation callbacks set
	/// up in SetInste and SetCenter.
	/// </summary>
	void Update()
	{
		switch (m_insteStatus)
		{
		case InsteStatus.None:
			break;
		case InsteStatus.End:
			UpdateEnd();
			break;
		case InsteStatus.WaitInput:
			UpdateWaitInput();
			break;
		case InsteStatus.NextCommand:
			UpdateNextCommand();
			break;
		}
	}
	
	/// <summary>
	/// Moves on after a pending touch or whenever auto mode is on; the touch flag is cleared so it
	/// cannot carry over to the next item.
	/// </summary>
	void UpdateWaitInput()
	{
		if (m_touchFlag == true || MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto)
		{
			m_touchFlag = false;
			m_insteStatus = InsteStatus.NextCommand;
		}
	}
	/// <summary>
	/// NextCommand is kept for one frame so that IsWaitInsteCommand can return 2 before the manager
	/// goes idle.
	/// </summary>
	void UpdateNextCommand()
	{
		// 次のコマンドをロード
		m_insteStatus = InsteStatus.None;
	}
	/// <summary>
	/// In auto mode this adds AppTime.deltaTime until 1.5 seconds have built up (about 90 frames at
	/// 60 fps), then resets the timer; otherwise it hands over to touch input.
	/// </summary>
	void UpdateEnd()
	{
		if (MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto)
		{
			if (m_waitEndTime < 1.5f)
			{
				m_waitEndTime += AppTime.deltaTime;
			}
			else
			{
				m_waitEndTime = 0.0f;
				m_insteStatus = InsteStatus.NextCommand;
			}
		}
		else
		{
			m_insteStatus = InsteStatus.WaitInput;
		}
	}
	
	// インステ配置開始
	public void InsteStart(StoryScenarioData scenarioData_)
	{
		m_insteMainStatus = InsteMainStatus.Play;
		GameObjectDelegate finishDel = delegate(GameObject go) {
			m_insteMainStatus = InsteMainStatus.End;
		};
		setInsteMain(scenarioData_.mArg1, scenarioData_.mArg4, finishDel);
	}

	// インステ片付開始
	public void InsteEnd(StoryScenarioData scenarioData_)
	{
		// The main status stays Play through the off animation and the deletion of every item, so
		// callers keep waiting until all items are gone.
		m_insteMainStatus = InsteMainStatus.Play;
		GameObjectDelegate finishDel = delegate(GameObject go) {
			deleteinsteItemAll( delegate() {
				m_insteMainStatus = InsteMainStatus.End;	
			});
		};
		MonoSingleton<StoryEngine>.Instance.storyInsteMain.InsteMainOff (scenarioData_.mArg4, finishDel);
	}

	// インステを配置する
	public void SetInste(StoryScenarioData scenarioData_)
	{
		MonoSingleton<StoryEngine>.Instance.storyMain.windowUILabel.text = string.Empty;
		MonoSingleton<StoryEngine>.Instance.storyMain.windowNameUILabel.text = string.Empty;
		MonoSingleton<StoryEngine>.Instance.storyMain.windowName.SetActive(false);
		MonoSingleton<StoryEngine>.Instance.storyMain.windowVoice.SetActive(false);

		m_insteStatus = InsteStatus.In;
		m_touchFlag = false;

		string iconName = string.Empty;
		string imgName = string.Empty;
		string label = string.Empty;

		StoryCharaData storyCharaData;
		// An unknown chara or texture id leaves the label, icon or image empty; a texture is used
		// only when its type is "Inste".
		if (MonoSingleton<StoryEngine>.Instance.dataLoader.charaDatas.TryGetValue(scenarioData_.mArg1, out storyCharaData))
		{
			label = storyCharaData.mNameText;
			iconName = storyCharaData.mFileName;
		}
		StoryTextureData storyTextureData;
		if (MonoSingleton<StoryEngine>.Instance.dataLoader.textureDatas.TryGetValue(scenarioData_.mArg2, out storyTextureData))
		{
			if (storyTextureData.mType == "Inste")
			{
				imgName = storyTextureData.mFileName;
			}
		}

		// Replaces the user placeholder in name, hashtag and comment; this default text is kept in
		// the viewer or when no heroine name is set.
		var heroineName = "ヒロイン";
		if (AppScene<AppSceneStoryMain>.Instance.storyViewerFlag)
		{
			// ビューワーではhistory未対応
		}
		else if (SysUser.Instance != null && SysUser.Instance.heroine_name != null)
		{
			heroineName = SysUser.Instance.heroine_name;
		}

		InsteItemInfo insteItemInfo = new InsteItemInfo();
		insteItemInfo.ScenarioLabel = MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLabel;
		insteItemInfo.ScenarioLine = MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLine;
		insteItemInfo.IconPath = iconName;
		insteItemInfo.ImgPath = imgName;
		// An empty good count gives 0.
		insteItemInfo.Good = scenarioData_.mArg3 == string.Empty ? 0 : int.Parse(scenarioData_.mArg3);
		insteItemInfo.InsteKey = scenarioData_.mArg6;
		insteItemInfo.CharaName = label.Replace("《User》", heroineName);
		insteItemInfo.HashTag = scenarioData_.mArg7.Replace("《User》", heroineName);
		insteItemInfo.Comment = scenarioData_.mText.Replace("《User》", heroineName);
		insteItemInfo.VoiceLabel = scenarioData_.mVoice;
		insteItemInfo.IsInsteMain = MonoSingleton<StoryEngine>.Instance.storyInsteMain.IsActive();
		insteItemInfo.IsGood = false;
		insteItemInfo.SetKey();

		setInsteMain( MonoSingleton<StoryEngine>.Instance.storyInsteMain.InstePosition, "Off" );

		// Reuses the item already registered for this label and line, or creates and registers a
		// new one.
		StoryInsteItem storyInsteItem = getItem(insteItemInfo, InsteBackFlag);
		reposition();

		// Used when mArg5 is "Off": nothing is centered and the callback is dropped, so the item
		// goes straight to NextCommand without waiting for input.
		System.Action <bool, System.Action>_centerOnAction = delegate(bool immediate, System.Action action) {
			m_insteStatus = InsteStatus.NextCommand;
		};

		// Any other mArg5 turns centering on; a number sets the spring strength, a non-number
		// keeps 8, and 0 makes centerOn act immediately.
		if( scenarioData_.mArg5 != "Off" )
		{
			int springStrength = 8;
			int springStrengthTmp;
			if (int.TryParse(scenarioData_.mArg5, out springStrengthTmp))
			{
				springStrength = springStrengthTmp;
			}
			_centerOnAction = delegate(bool immediate, System.Action action) {
				centerOn(storyInsteItem, immediate, action, springStrength);
			};
		}

		// The closure below captures this variable and not its current value, so setting it to
		// true further down still makes centering immediate.
		var imfFlag = false;

		GameObjectDelegate finishDel = delegate(GameObject go) {
			reposition();
			_centerOnAction(imfFlag, delegate {
				m_insteStatus = InsteStatus.WaitInput;
			});
		};

		// The In entry animation is used only when mArg4 is "On" in normal play; history replay
		// and any other value show the item with On.
		if( scenarioData_.mArg4 != "On" || InsteBackFlag )
		{
			if (InsteBackFlag)
			{
				imfFlag = true;
				MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag(false);
			}
			storyInsteItem.On(finishDel);
		}
		else
		{
			storyInsteItem.In(finishDel);
		}
	}

	/// <summary>
	/// Centers the first item whose InsteKey equals mArg1; mArg2 "Off" centers at once, a number
	/// sets the spring strength, and anything else keeps 8.
	/// </summary>
	public void SetCenter(StoryScenarioData scenarioData_)
	{
		m_touchFlag = false;
		m_insteStatus = InsteStatus.CenterOn;

		string insteKey = scenarioData_.mArg1;

		int springStrength = 8;
		bool immediate = false;
		if (scenarioData_.mArg2 == "Off")
		{
				immediate = true;
		}
		else
		{
			int springStrengthTmp;
			if (int.TryParse(scenarioData_.mArg2, out springStrengthTmp))
			{
				springStrength = springStrengthTmp;
			}
		}

		if (insteKey != string.Empty)
		{
			// Loops over a copy of the keys; if several items share the InsteKey, the first one in
			// enumeration order is centered.
			List<string> insteItemKeyList = new List<string>(m_insteItemList.Keys);
			m_insteStatus = InsteStatus.None;
			for (int i = insteItemKeyList.Count, ii = 0; ii < i; ii++)
			{
				string key = insteItemKeyList[ii];
				StoryInsteItem storyInsteItem = m_insteItemList[key];
				if (insteKey == storyInsteItem.StoryInsteItemInfo.InsteKey)
				{
					// センターへ動かす
					m_insteStatus = InsteStatus.CenterOn;
					centerOn(storyInsteItem, immediate, delegate {
						m_insteStatus = InsteStatus.WaitInput;
					},springStrength);
					break;
				}
			}
		}
		else
		{
			// Reached only with an empty key; an unmatched non-empty key also returns to idle.
			m_insteStatus = InsteStatus.None;
		}
		if (InsteBackFlag)
		{
			MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag(false);
		}
	}

	/// <summary>
	/// Rebuilds the view from a history snapshot. Items missing from the snapshot are destroyed,
	/// and each snapshot item is reused or created with its stored good values and shown without
	/// animation. The item whose GameObject name matches the saved center name is then centered
	/// immediately. A null snapshot just leaves the manager idle.
	/// </summary>
	public void RestoreInste(StoryHistoryManager.HistoryInsteData historyInsteData_)
	{
		m_insteStatus = InsteStatus.None;

		if (historyInsteData_ == null)
		{
			return;
		}

		var insteItemInfoList = historyInsteData_._historyInsteDataList;
		var insteNameCenterOn = historyInsteData_._historyInsteNameCenterOn;
		var instePosition = historyInsteData_._historyInstePosition;

		List<string> insteItemList = new List<string>(insteItemInfoList.Keys);

		// delete
		if (m_insteItemList != null)
		{
			List<string> deleteInsteItemList = new List<string>(m_insteItemList.Keys);
			deleteInsteItemList.RemoveAll(insteItemList.Contains);
			deleteInsteItem(deleteInsteItemList);
		}

		// 位置
		setInsteMain(instePosition, "Off");

		StoryInsteItem centerInsteItem = null;

		// 表示(復元)
		int j = insteItemList.Count;
		for (int i = 0; i < j; i++)
		{
			InsteItemInfo insteItemInfo = insteItemInfoList[insteItemList[i]];
			StoryInsteItem storyInsteItem = getItem(insteItemInfo, true);
			storyInsteItem.On();

			// If several names match, the last one in key order is centered.
			if (storyInsteItem.name == insteNameCenterOn)
			{
				centerInsteItem = storyInsteItem;
			}
		}

		reposition();

		// フォーカス
		if (centerInsteItem != null)
		{
			centerOn(centerInsteItem,true);
		}
	}
	
	/// <summary>
	/// A touch is recorded only while waiting for input and outside full-screen UI; UpdateWaitInput
	/// uses it up on the next frame.
	/// </summary>
	public void StoryInputTouch()
	{
		if (m_insteStatus == InsteStatus.WaitInput && !MonoSingleton<StoryEngine>.Instance.storyUIManager.isFullScreen)
		{
			if (!m_touchFlag)
			{
				m_touchFlag = true;
			}
		}
	}

	public void DeleteInsteItem()
	{
		deleteinsteItemAll();
	}

	/// <summary>
	/// Resets the main status directly, so IsWaitInsteMain returns 0 even though no finish callback
	/// ran.
	/// </summary>
	public void ForceStop()
	{
		m_insteMainStatus = InsteMainStatus.None;
		MonoSingleton<StoryEngine>.Instance.storyInsteMain.Stop();
	}

	/// <summary>
	/// Destroys every item, hides the main view and swaps in a new dictionary, so references taken
	/// earlier from InsteList still point at the old one; finishDel runs synchronously at the end.
	/// </summary>
	void deleteinsteItemAll(System.Action finishDel = null)
	{
		List<string> deleteInsteItemList = new List<string>(m_insteItemList.Keys);
		System.Action la = delegate() {
			MonoSingleton<StoryEngine>.Instance.storyInsteMain.SetActive(false);
			m_insteItemList = new Dictionary<string, StoryInsteItem>();
			if(finishDel != null)
			{
				finishDel();
			}
		};
		deleteInsteItem(deleteInsteItemList, la);
	}

	/// <summary>
	/// Every key must exist in m_insteItemList, and the list must be a copy, because entries are
	/// removed during the loop.
	/// </summary>
	void deleteInsteItem(List<string> moveList, System.Action finishDel = null)
	{
		int j = moveList.Count;
		for (int i = 0; i < j; i++)
		{
			StoryInsteItem go = m_insteItemList[moveList[i]];
			go.SetActive(false);
			Destroy(go.gameObject);
			m_insteItemList.Remove(moveList[i]);
		}
		if(finishDel != null)
		{
			finishDel();
		}
	}

	/// <summary>
	/// With isBack_ set, the incoming info's good count and state overwrite the existing item's;
	/// otherwise the item's own stored values are applied again.
	/// </summary>
	StoryInsteItem getItem(InsteItemInfo insteItemInfo, bool isBack_ = false)
	{
		StoryInsteItem storyInsteItem = null;
		if (m_insteItemList.TryGetValue(insteItemInfo.Key,out storyInsteItem))
		{
			if (isBack_)
			{
				storyInsteItem.SetGood(insteItemInfo.Good, insteItemInfo.IsGood);
			}
			else
			{
				storyInsteItem.SetGood(storyInsteItem.StoryInsteItemInfo.Good, storyInsteItem.StoryInsteItemInfo.IsGood);
			}
		}
		else
		{
			storyInsteItem = MonoSingleton<StoryEngine>.Instance.storyInsteMain.CreateItem(insteItemInfo);
			m_insteItemList.Add(insteItemInfo.Key,storyInsteItem);
		}
		return storyInsteItem;
	}

	void setInsteMain(string position, string anime, GameObjectDelegate finishDel = null)
	{
		MonoSingleton<StoryEngine>.Instance.storyInsteMain.InsteMainOn(position, anime, finishDel);
	}
	
	void reposition()
	{
		MonoSingleton<StoryEngine>.Instance.storyInsteMain.Reposition();
	}
	
	/// <summary>
	/// A spring strength of 0 forces immediate centering whatever the flag says.
	/// </summary>
	void centerOn(StoryInsteItem storyInsteItem, bool immediate = false, System.Action finishDel = null, int springStrength_ = 8)
	{
		if( springStrength_ == 0 )
		{
			immediate = true;
		}
		MonoSingleton<StoryEngine>.Instance.storyInsteMain.CenterOn(storyInsteItem,immediate,finishDel,springStrength_);
	}
};
