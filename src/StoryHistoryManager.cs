/*
 * Records a snapshot of the story scene for each saved page and rolls the scene back to the newest
 * snapshot on request. saveHistory collects UI flags, window text, the state of each object in the
 * engine's five object lists, non-voice sounds, the effect toggles, and the monologue, lime and
 * inste contents into a HistoryData. It appends that entry under the next integer key.
 * RestoreHistory takes the highest key, pushes its state back into the engine's managers, removes
 * it, and hands the saved label and line to the scenario player, so the dictionary works as a
 * stack. Init must run before either call, and SaveCommands must supply the per-label command
 * lists that lime restoration searches.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoryHistoryManager : MonoBehaviour
{
	// 履歴用のデータクラス
	public class HistoryData
	{  
		/// <summary>
		/// This label and _historyLine are what RestoreHistory passes to scenarioPlayer.OnBack;
		/// saveHistory stores the scenario player's current label with its line minus one.
		/// </summary>
		public string _historyScenarioLael;               	// ラベル
		public int 	  _historyLine;							// 行番号
		/// <summary>
		/// saveHistory sets this when the window text is non-empty or when the previous entry
		/// already had it, so once a page with text is saved, every later entry keeps it true;
		/// RestoreHistory reads the flag of the entry below the restored one to decide whether the
		/// log window stays on.
		/// </summary>
		public bool	  _historyLogFlag;                      // ログ向けの会話があるか
		public string _historyChrName;                      // キャラクタ名
        public Color _historyChrNameColor;                  // キャラクタ名カラー
		public string _historyTextLog;                      // テキストログ
		public string _historyVoiceLabel;                   // ラベル

		/// <summary>
		/// Set only when the title animator's scale was exactly Vector3.one and its layer-0 state
		/// was not "Off"; on restore a true value resets the scale to one and plays "On", while
		/// false leaves the title as it currently is.
		/// </summary>
		public bool	  isTitle;								// タイトル表示_フラグ 
		public int 	  _historyTitleNameHAsh;				// タイトル 現在開始中のキー(ハッシュ値)
		public float  _historyTitleNormalizedTime;			// タイトル 現在アニメーションが再生されている割合

		public bool	  isSubTitle;							// サブタイトル表示_フラグ
		public int 	  _historySubTitleNameHAsh;				// サブタイトル 現在開始中のキー(ハッシュ値)
		public float  _historySubTitleNormalizedTime;		// サブタイトル 現在アニメーションが再生されている割合

        /// <summary>
        /// Both menu bar flags are copied back as they were, and the On flag is also passed to
        /// systemToMenuBar.
        /// </summary>
        public bool _historyMenuBarFlag;                       // メニューバー表示_フラグ
        public bool _historyMenuBarOnFlag;                       // メニューバー表示_フラグ
        /// <summary>
        /// Restored into both isWindowOn and isWindow, then applied through systemToWindow.
        /// </summary>
        public bool _historyMessagePanelFlag;           	// メッセージウィンドウ 有無 
        public bool _historyUISystemFlag;                   // UIボタン有無

		/// <summary>
		/// Each of these five dictionaries comes from saveHistoryObject for the matching engine
		/// list and is keyed by GameObject name; restoreHistoryObject pairs objects with entries by
		/// that name.
		/// </summary>
		public Dictionary<string, HistoryObjectData> _historyChrDataList;    // キャラ一覧(キー値:オブジェクト名)
        public Dictionary<string, HistoryObjectData> _historyObjDataList;    // オブジェクト一覧(キー値:オブジェクト名)
        public Dictionary<string, HistoryObjectData> _historyBgDataList;     // 背景一覧(キー値:オブジェクト名)
        public Dictionary<string, HistoryObjectData> _historyIllustList;     // カード一覧(キー値:オブジェクト名)
        public Dictionary<string, HistoryObjectData> _historyEffectDataList; // エフェクト一覧(キー値:オブジェクト名)
        
        /// <summary>
        /// Holds only cues whose soundType is neither "voice" nor "se", keyed by the player's
        /// GetKey().
        /// </summary>
        public Dictionary<string, HistorySoundData> _historySondDataList;   // 音楽
        public HistoryReflectionData _historyReflectionData;				// 光の反射
		public HistoryBlossomData 	_historyBlossomData; 					// 桜吹雪
		public HistorySpeedLineData _historySpeedLineData;                  // スピードラインオブジェクト
        public bool _historyCornerFilterFlag;                               // フィルタ

		public Dictionary<string, HistoryMonologueData> _historyMonologueDataList;	// モノローグ一覧(キー値:オブジェクト名)
		public Dictionary<string, StoryLimeManager.LimeItemInfo> _historyLimeDataList;	// ライム

        /// <summary>
        /// Compared by reference against the label's command list in RestoreHistory to find where
        /// to start the backward search for the last lime-on command.
        /// </summary>
        public StoryCommandBase _historyCommand;  							// 保存時のコマンド

        public HistoryInsteData _historyInsteData; // インステ
	}

    // MonologueInfo相当クラス(Json化できる型で定義する。)
    public class HistoryMonologueData
    {
        /// <summary>
        /// One entry per monologue label: the page's label and line plus that label's text, display
        /// order, object name and alignment; the parent dictionary keys it by object name.
        /// </summary>
        public string _historyScenarioLael;         // ラベル
        public int _historyLine;                    // 行番号
        public int _historyMonologueLine;           // 表示順
        public string _historyMonologueLabel;       // モノローグのラベル
        public string _historyMonologueObjName;     // モノローグのオブジェクトの名前
        public NGUIText.Alignment _historyAlignment;// 文字列配置
    }

    // 2Dアクター(被写体)、エフェクト 
    public class HistoryObjectData
	{
		/// <summary>
		/// Which fields are filled depends on the component type: colour for objects, backgrounds,
		/// characters and illustrations, face sprite only for characters, filter colour only for
		/// illustrations, and animation hash, time, playing and filter only for effects; position,
		/// rotation and scale are saved for every type.
		/// </summary>
		public bool 	_historySetActive;             	// 表示状態
		public bool 	_historyTalkFlag;             		// トークセリフの有無
		public string 	_historyFaceSprite;             	// スプライト名(キャラクター)  
		public float	_historyColorR;						// スプライト乗算カラーR
		public float	_historyColorG;						// スプライト乗算カラーG
		public float	_historyColorB;						// スプライト乗算カラーB
		public float	_historyColorA;						// スプライト乗算カラーA
		public float	_historyLocalPositionX;				// ローカル座標X
		public float	_historyLocalPositionY;				// ローカル座標Y
		public float	_historyLocalPositionZ;				// ローカル座標Z
		public float	_historyLocalRotationX;				// ローカル回転X
		public float	_historyLocalRotationY;				// ローカル回転Y
		public float	_historyLocalRotationZ;				// ローカル回転Z
		public float 	_historyLocalScaleX;				// scale
		public float 	_historyLocalScaleY;				// scale
		public float 	_historyLocalScaleZ;				// scale

		public float	_historyFilterColorR;				// (エフェクト)フィルター修飾カラーR
		public float	_historyFilterColorG;				// (エフェクト)フィルター修飾カラーG
		public float	_historyFilterColorB;				// (エフェクト)フィルター修飾カラーB
		public float	_historyFilterColorA;				// (エフェクト)フィルター修飾カラーA

		public int 		_historyAnimeNameHAsh;				// (エフェクト)現在開始中のキー(ハッシュ値)
		public float 	_historyNormalizedTime;				// (エフェクト)現在アニメーションが再生されている割合
		public bool    	_historyAnimePlaying;				// アニメ再生中
		public bool    	_historyFilter;						// フィルタ

	}

	public class HistoryEmotionData
	{
		public float 	_historyLocalPositionX;  			// ローカル座標X
		public float 	_historyLocalPositionY;				// ローカル座標Y
		public float 	_historyLocalPositionZ;				// ローカル座標Z
		public string 	_historyEmotionName;				// 効果線の名前

		public int 		_historyEmotionAnimeNameHAsh;		// (エフェクト)現在開始中のキー(ハッシュ値)
		public float 	_historyEmotionNormalizedTime;		// (エフェクト)現在アニメーションが再生されている割合
	}

	/// <summary>
	/// Filled by saveHistorySound; RestoreHistory turns the label, volume, loop flag, fade times
	/// and wait type back into a StoryScenarioData and seeks to _historyPlaybackPosition.
	/// </summary>
	public class HistorySoundData
	{
		public bool _historyIsPlaying;			// サウンドが再生中かどうか
		public string _historySoundType;	        // サウンドの種類
		public string _historyCueSheetName;		// cueSheet名
		public string _historyCueName;         // cue名 
		public string _historyLabel;			// ラベル
		public string _historyWaitType; 	    // ページ制御情報
		public float _historyVolume; 			// 音量
		public bool _historyLoopFlg;  			// ループ情報
		public float _historyFadeInTime;
		public float _historyFadeOutTime;
		/// <summary>
		/// Computed as the player's getTime() divided by 1000 in long arithmetic plus fadeOutTime,
		/// or 0 when getTime() is not positive.
		/// </summary>
		public float _historyPlaybackPosition;
	}

	public class HistoryReflectionData
	{
		public bool _historyIsPlaying;			// 光の反射が表示中かどうか
	}

	public class HistoryBlossomData
	{
		public bool _historyIsPlaying;			// 桜吹雪が表示中かどうか
	}

	/// <summary>
	/// When restored, the hash and normalized time are replayed on layer 0 of the speed line's
	/// StoryEmoMain animator.
	/// </summary>
	public class HistorySpeedLineData
	{
		public bool _historyIsPlaying;			// スピードラインが表示中かどうか
		public int  _historySpeedLineAnimeNameHAsh;      // 現在開始中のキー(ハッシュ値)
		public float  _historySpeedLineNormalizedTime;   // 現在アニメーションが再生されている割合
	}


    // インステデータ
    public class HistoryInsteData
    {
        /// <summary>
        /// Keyed by each item's InsteItemInfo.Key; the dictionary is empty and both strings are
        /// string.Empty when the inste list was null at save time.
        /// </summary>
        public Dictionary<string, StoryInsteManager.InsteItemInfo> _historyInsteDataList;   // インステバー
        public string _historyInsteNameCenterOn;                                            // Centering追跡されるオブジェクトの名前
        public string _historyInstePosition;                                                // インステ配置位置
    }

	/// <summary>
	/// Resolved from the singleton on every access rather than held in a field.
	/// </summary>
	private StoryEngine m_engine { get { return MonoSingleton<StoryEngine>.Instance; } }
	/// <summary>
	/// Returns the live dictionary itself, so callers read and change the same stack this class
	/// uses.
	/// </summary>
	public  Dictionary<int, HistoryData	>	historyDataDictionary	{ get { return m_historyDataDict; } }

	/// <summary>
	/// Holds the entry being restored; RestoreHistory's TryGetValue writes into this field.
	/// </summary>
	private HistoryData m_historyData;									// 履歴管理 情報
	/// <summary>
	/// As long as only saveHistory and RestoreHistory change it, keys run 0..Count-1: saving adds
	/// at Count and restoring removes Count-1, so the newest entry sits at Count-1.
	/// </summary>
	private Dictionary<int, HistoryData> m_historyDataDict;				// 履歴管理辞書

	/// <summary>
	/// Scratch slot for the entry currently being built or applied by the object helpers.
	/// </summary>
	private HistoryObjectData m_objectData;                             // オブジェクト情報
    private Dictionary<string, HistoryObjectData> m_objectDataDict;     // オブジェクト辞書

	private HistoryEmotionData m_emotionData;							// 効果線オブジェクト情報
	private List<HistoryEmotionData> m_emotionDatas;					// 効果線オブジェクト情報
	private Dictionary<string, List<HistoryEmotionData>> m_emotionDatasDict;	// 効果線オブジェクト辞書

	/// <summary>
	/// m_count, m_count2 and m_keys are loop bounds and key lists shared by RestoreHistory and the
	/// helpers; each loop reassigns them just before use, so a helper called inside another loop
	/// overwrites that loop's values.
	/// </summary>
	private int m_count;
	private int m_count2;
	private List<string> m_keys;

	/// <summary>
	/// When false, RestoreHistory returns at once and leaves the scene and the stack untouched.
	/// </summary>
	private bool	m_isRestore	= true;

	/// <summary>
	/// Maps a scenario label to its ordered command list; RestoreHistory indexes it with the saved
	/// label only when lime items were saved, and the indexer throws if that label is absent.
	/// </summary>
	private Dictionary<string, List<StoryCommandBase>> m_commandDictionary = new Dictionary<string, List<StoryCommandBase>>();  // 復元用 コマンド辞書

	/// <summary>
	/// Sets the rstore.
	/// </summary>
	/// <param name="isRestore">If set to <c>true</c> is restore.</param>
	public void SetRstore(bool isRestore)
	{
		m_isRestore = isRestore;
	}
	
	/// <summary>
	/// Init this instance.
	/// 	データの初期化
	/// </summary>
	public void Init()
	{
        // Replaces any existing dictionary, so calling Init again discards every saved entry;
        // saveHistory and RestoreHistory dereference this dictionary and fail until Init has run.
        m_historyDataDict = new Dictionary<int, HistoryData>();
	}

	/// <summary>
	/// Restores the history.
	/// 最新の履歴データに基づき、データを復帰させる
	/// </summary>
	public void RestoreHistory()
	{
		if(m_isRestore == false)
			return;

		StoryEngine.Log("★履歴の復元.");
		
        // With an empty stack the key is -1, TryGetValue fails and nothing is restored.
        int key = m_historyDataDict.Count - 1;
        if (m_historyDataDict.TryGetValue(key, out m_historyData))
        {
            int 	_historyLine = m_historyData._historyLine;
            string _historyScenarioLael = m_historyData._historyScenarioLael;
			
			StoryEngine.Log("[RESTORE][" + _historyScenarioLael + "][" + _historyLine + "]");

			if(m_historyData.isTitle)
			{
				m_engine.storyMain.titleAnimator.transform.localScale = Vector3.one;
				m_engine.animationManager.Play("", m_engine.storyMain.titleAnimator, "On");
			}

			if(m_historyData.isSubTitle)
			{
				m_engine.storyMain.subTitleAnimator.transform.localScale = Vector3.one;
				m_engine.animationManager.Play("", m_engine.storyMain.subTitleAnimator, "On");
			}

            // The saved isWindowOn value goes into both window flags before systemToWindow applies
            // it.
            m_engine.storyUIManager.isWindowOn = m_historyData._historyMessagePanelFlag;
            m_engine.storyUIManager.isWindow   = m_historyData._historyMessagePanelFlag;
			m_engine.storyUIManager.isSystem =  m_historyData._historyUISystemFlag;
			m_engine.storyUIManager.systemToWindow(m_engine.storyUIManager.isWindowOn);

			// The window text, speaker name and name colour are written straight back, the
			// change-text marker is hidden, and the label's Update is called right after its text
			// changes.
			m_engine.storyMain.windowUILabel.text = m_historyData._historyTextLog;
			m_engine.storyMain.windowNameUILabel.text        = m_historyData._historyChrName;             
            m_engine.storyMain.windowNameUISprite.color      = m_historyData._historyChrNameColor;            
			m_engine.storyMain.windowChgtxt.SetActive(false);
			m_engine.storyMain.windowUILabel.Update();
            
            // * メニューバーUI
            m_engine.storyUIManager.isMenuBarOn = m_historyData._historyMenuBarOnFlag;
            m_engine.storyUIManager.isMenuBar = m_historyData._historyMenuBarFlag;
            m_engine.storyUIManager.systemToMenuBar(m_engine.storyUIManager.isMenuBarOn);


			// * フェード強制停止
			m_engine.fadeManager.ForceStopAll();


			// Each call hides or releases objects that are absent or inactive in the snapshot and
			// reapplies the saved state to the rest, in the order backgrounds, characters,
			// objects, illustrations, effects, after any running fade has been stopped.
			restoreHistoryObject<StoryBgMain>(m_engine.story3DMain.storyBgMainList, m_historyData._historyBgDataList); 
			restoreHistoryObject<StoryChrMain>(m_engine.story3DMain.storyChrMainList, m_historyData._historyChrDataList); 
			restoreHistoryObject<StoryObjMain>(m_engine.story3DMain.storyObjMainList, m_historyData._historyObjDataList);
			restoreHistoryObject<StoryIllustMain>(m_engine.story3DMain.storyIllustMainList, m_historyData._historyIllustList);
			restoreHistoryObject<StoryEffectMain>(m_engine.story3DMain.storyEffectMainList, m_historyData._historyEffectDataList);

			if(m_engine.story3DMain.storyEffectBlossom != null )
			{
				// saveHistory always creates the blossom, reflection and speed line records, so
				// these nested reads are non-null for entries it made; each toggle is applied only
				// if the engine holds that effect object.
				m_engine.story3DMain.storyEffectBlossom.SetActive(m_historyData._historyBlossomData._historyIsPlaying);
				// 桜の中に入ってるEmotionは制御する必要がないので。
			}

			if(m_engine.story3DMain.storyEffectReflection != null )
			{
				m_engine.story3DMain.storyEffectReflection.SetActive(m_historyData._historyReflectionData._historyIsPlaying);
				// 反射光は中に入ってるアニメーションが無いので、状態を整えるだけ。。
			}

			if(m_engine.story3DMain.storyEffectSpeedLine != null )
			{
				m_engine.story3DMain.storyEffectSpeedLine.SetActive(m_historyData._historySpeedLineData._historyIsPlaying);
				// Resumes the speed line's animation at the saved state hash and normalized time
				// on layer 0.
				m_engine.story3DMain.storyEffectSpeedLine.GetComponent<StoryEmoMain>().animator.Play(
                    m_historyData._historySpeedLineData._historySpeedLineAnimeNameHAsh,0,
					m_historyData._historySpeedLineData._historySpeedLineNormalizedTime);
			}
            // The corner filter only has its active state restored; it has no animation data.
            if (m_engine.story3DMain.storyEffectCornerFilter != null) {
                m_engine.story3DMain.storyEffectCornerFilter.SetActive(m_historyData._historyCornerFilterFlag);
            }
			//****************Monolog*****************
			m_engine.monologueManager.RestoreMonologue(m_historyData._historyMonologueDataList);
			// An empty saved monologue set ends the monologue here, since RestoreMonologue is not
			// the path that closes its UI in that case.
			List<string> LimaKeyList = new List<string>(m_historyData._historyMonologueDataList.Keys);
			m_count = LimaKeyList.Count;
			if (m_count <= 0)
			{
				// Monologで更新があった時だけ、モノローグ側でUIの制御をする仕様なので、
				// モノローグが無い場合はこちらで終了させる
				m_engine.monologueManager.EndMonologueForcing();
			}

			//****************Lime*****************
			m_engine.limeManager.ForceStop();

			// The current lime view is force-stopped first and then rebuilt from the saved items.
			m_engine.limeManager.RestoreLime(m_historyData._historyLimeDataList);
			List<string> lKeyList = new List<string>(m_historyData._historyLimeDataList.Keys);
			bool isLimeOn = (lKeyList.Count > 0);

			if (!isLimeOn)
			{
				// Lime情報がなかった場合、UIの制御をこちらでする仕様なので
				m_engine.limeManager.EndLimeForcing();
			}
			else
			{
				// Stays 0 if the saved command is not found in the list, in which case the
				// backward search below checks only index 0.
				int CommandIndex = 0;
				List<StoryCommandBase> commands = m_commandDictionary[m_historyData._historyScenarioLael];
				int cnt = commands.Count;
				for(int i = 0;i < cnt;i++)
				{
					StoryCommandBase command = commands[i];
					if( command == m_historyData._historyCommand )
					{
						CommandIndex = i;
						break;
					}
				}
				// Walks backward from the saved command to the nearest StoryCommandLimeOn; for
				// example with commands [A, LimeOn, B, C] and C saved at index 3, indices 3, 2 and
				// 1 are checked and the LimeOn at 1 is used.
				for(int i = CommandIndex;i >= 0;i--)
				{
					StoryCommandBase command = commands[i];
					if( command is StoryCommandLimeOn )
					{
						// A new StoryScenarioData is built from that command's data and its mArg4
						// is set to "Off" before LimeOn receives it.
						StoryScenarioData scenarioCopy = new StoryScenarioData(command.GetScenarioData);

						scenarioCopy.mArg4 = "Off";
						
						// If the lime view is not in its spring state, the LimeOn call waits for
						// the view's next OnEndReposition; the handler clears itself before
						// calling LimeOn, so it runs only once.
						if(m_engine.storyLimeMain.isSpring == true)
						{
							m_engine.limeManager.LimeOn( scenarioCopy, true);
						}
						else
						{
							m_engine.storyLimeMain.OnEndReposition = () => { 
								m_engine.storyLimeMain.OnEndReposition = null;
								m_engine.limeManager.LimeOn(scenarioCopy, true);
							};
						}
						break;
					}
				}
			}

			//****************インステ関係*****************
			m_engine.insteManager.ForceStop();

			// インステを再現
			m_engine.insteManager.RestoreInste(m_historyData._historyInsteData);
			// With no saved inste items the inste bar is cleared with DeleteInsteItem, as with
			// monologue and lime above.
			List<string> IKeyList = new List<string>(m_historyData._historyInsteData._historyInsteDataList.Keys);
			m_count = IKeyList.Count;
			if (m_count <= 0)
			{
				// インステもラインと同じ。アイテムがない場合は、非表示状態にする。
				m_engine.insteManager.DeleteInsteItem();
			}

			//****************さようなら、前のデータ*****************
			m_historyDataDict.Remove(key);

			//****************タップ機能の抑制*****************
            // * テキストページ
            m_engine.textManager.SetPageStatusNone();

            // * 選択肢
            m_engine.choiceManager.setChoiceStatusNone();

			// Text page, choice status and input are reset before skip flags are turned on; those
			// flags stay on until something calls SetHistorySkipFlag(false), which nothing in this
			// class does.
			m_engine.inputManager.setStatusNext();

			// * スキップフラグON
			SetHistorySkipFlag(true);

			// Tweens and animations are stopped only after the objects have been placed at their
			// saved transforms.
			m_engine.tweenManager.ForceStopAll();

			m_engine.animationManager.ForceStopAll();


			// * 選択肢削除
            m_count = m_engine.choiceList.Count;
            // Every pending choice object is destroyed, the list is emptied and the choice
            // animator plays "Off".
            for (int i = 0; i < m_count; i++)
            {
				m_engine.DestroyGameObject( m_engine.choiceList[i].gameObject );
            }
			m_engine.choiceList.Clear();
			m_engine.storyMain.choiceAnimator.Play("Off");

            //サウンドの再生復元
            List<string> tempList = new List<string>();

            // First sound pass: each current cue is force-stopped if the snapshot has no entry for
            // its key or the entry was not playing, while cues that were playing then are left
            // running so they continue rather than restart.
            m_keys = new List<string>(m_engine.currentCueList.Keys);
            m_count = m_keys.Count;
            for (int i = 0; i < m_count; i++)
            {
                HistorySoundData d;
                if (m_historyData._historySondDataList.TryGetValue(m_keys[i], out d))
                {
                    // 過去に再生されていなかった音は停止
                    if (!d._historyIsPlaying)
                    {
                        m_engine.currentCueList[m_keys[i]].soundForceStop();
                    }
                }
                else
                {
                    m_engine.currentCueList[m_keys[i]].soundForceStop();
                }
            }
            //複数の音源を同時に再生してるので、あったらキーを一度削除
            m_count = tempList.Count;
            for (int i = 0; i < m_count; i++)
            {
                StorySoundPlayer tempPlayer;
                if (m_engine.currentCueList.TryGetValue(tempList[i], out tempPlayer))
                {
                    m_engine.currentCueList.Remove(tempList[i]);
                }
            }

            //ここから音楽を再生
            m_keys = new List<string>(m_historyData._historySondDataList.Keys);
            m_count = m_keys.Count;
            // Second sound pass: starts each cue the snapshot marks as playing whose key is not
            // currently in currentCueList.
            for (int i = 0; i < m_count; i++)
            {
                HistorySoundData d = m_historyData._historySondDataList[m_keys[i]];
                if (d._historyIsPlaying)
                {
                    StorySoundPlayer tempPlayer;
                    if (m_engine.currentCueList.TryGetValue(m_keys[i], out tempPlayer))
                    {
                        //再生中ならこれ以上は何もしない
                        continue;
                    }

                    // The saved fields are mapped onto scenario arguments: label to mArg1, volume
                    // to mArg2, loop flag to mArg3, fade-in to mArg5, fade-out to mArg6 and wait
                    // type to mPageCtrl, then played from the saved position.
                    StoryScenarioData scenarioData = new StoryScenarioData();
                    scenarioData.mArg1 = m_historyData._historySondDataList[m_keys[i]]._historyLabel;
                    scenarioData.mArg2 = m_historyData._historySondDataList[m_keys[i]]._historyVolume.ToString();
                    scenarioData.mArg3 = m_historyData._historySondDataList[m_keys[i]]._historyLoopFlg.ToString();
                    scenarioData.mArg5 = m_historyData._historySondDataList[m_keys[i]]._historyFadeInTime.ToString();
                    scenarioData.mArg6 = m_historyData._historySondDataList[m_keys[i]]._historyFadeOutTime.ToString();

                    scenarioData.mPageCtrl = m_historyData._historySondDataList[m_keys[i]]._historyWaitType;
                    string soundType = m_historyData._historySondDataList[m_keys[i]]._historySoundType;

                    m_engine.soundManager.SoundSeekPlay(scenarioData, soundType, m_historyData._historySondDataList[m_keys[i]]._historyPlaybackPosition, true);
                }
            }

			// After the removal above, Count-1 is the entry below the one just restored; with
			// entries 0..3, restoring 3 leaves prevKey 2, and restoring 0 leaves no entry, so the
			// log window and back button are both turned off.
			int prevKey = m_historyDataDict.Count - 1;
			HistoryData prev;
			if(m_engine.historyManager.historyDataDictionary.TryGetValue(prevKey, out prev))
			{
				if(!prev._historyLogFlag)
				{
					m_engine.storyUIManager.historyLogWindowOff();
				}
			}
			else
			{
				m_engine.storyUIManager.historyLogWindowOff();
				m_engine.storyUIManager.historyBackBackOff();
			}		
            // このタイミングで現在実行中のラベル、行番号を更新化する。
            // ここを通ればスキップされている最中にスキップが解除されても安全に表示出来る。
            m_engine.scenarioPlayer.OnBack(_historyScenarioLael, _historyLine);
        }
    }

	/// <summary>
	/// Restores the history object.
	/// list_ 3Dオブジェクトのリスト
	/// dic_ restore対象3Dオブジェクト情報の辞書 キー値:オブジェクト名
	/// </summary>
	private void  restoreHistoryObject<T>(List<T> list_,Dictionary<string, HistoryObjectData> dic_) where T : Component
	{
		// For each object in list_, it hides the object unless it is an effect, then scans the
		// dictionary for an entry with the same GameObject name whose _historySetActive is true;
		// on a match it reactivates the object, reapplies the type-specific texture, colour,
		// sprite or effect state, and then sets position, rotation and scale.
		bool isActive = false;
		m_count = list_.Count;
		for (int i = 0; i < m_count;i++)
		{
			T obj = list_[i];
			// エフェクト以外は一旦非表示にする
			if( obj.GetType() != typeof(StoryEffectMain) )
			{
				// Effects are not hidden here; their visibility is handled through On for matches
				// and Off for non-matches.
				obj.gameObject.SetActive(false);
			}
			isActive = false;
			// The key list is rebuilt for every object, so each object scans the whole dictionary,
			// and an entry whose name matches no object in the list is ignored.
			m_keys = new List<string>(dic_.Keys);
			m_count2 = m_keys.Count;
			for(int j = 0; j < m_count2; j++)
			{
				string key = m_keys[j];
                m_objectData = dic_[m_keys[j]];

				// 復帰対象のオブジェクトか
				if (obj.gameObject.name == key && m_objectData._historySetActive)
				{
					isActive = true;
					obj.gameObject.SetActive(true);

					// 型について
					if (obj is StoryObjMain)
					{
						StoryObjMain objmain = obj as StoryObjMain;
						// * 画像の再描画
						objmain.spriteRenderer.color = new Color(m_objectData._historyColorR, m_objectData._historyColorG, m_objectData._historyColorB, m_objectData._historyColorA);
					}
                    // 背景クラスの場合
                    else if(obj is StoryBgMain)
					{
						// Backgrounds get their texture set again before the saved colour is
						// applied.
						StoryBgMain bgmain =  obj as StoryBgMain;
						
						// 背景ならば Texture2Dを設定
						bgmain.SetTextrue();

						// * 画像の再描画
						bgmain.spriteRenderer.color = new Color(m_objectData._historyColorR, m_objectData._historyColorG, m_objectData._historyColorB, m_objectData._historyColorA);
					}
                    // キャラクタクラスの場合
                    else if(obj is StoryChrMain)
					{
						// 表情差分再現
						StoryChrMain chrmain =  obj as StoryChrMain;

						// Characters get their texture set before the colour and the saved face
						// sprite name are applied.
						chrmain.SetTexture();

						// * スプライト画像の再生
						chrmain.spriteRenderer.color = new Color(m_objectData._historyColorR, m_objectData._historyColorG, m_objectData._historyColorB, m_objectData._historyColorA);
						chrmain.spriteDecal.SpriteName = m_objectData._historyFaceSprite;
					}
                    else if( obj is StoryIllustMain)
					{
						// Illustrations restore both the main colour and the separate filter
						// colour.
						StoryIllustMain illustmain = obj as StoryIllustMain;

						// * スプライト画像の再生
						illustmain.spriteRenderer.color = new Color(m_objectData._historyColorR, m_objectData._historyColorG, m_objectData._historyColorB, m_objectData._historyColorA);
						illustmain.spriteRendererFilter.color = new Color(m_objectData._historyFilterColorR, m_objectData._historyFilterColorG, m_objectData._historyFilterColorB, m_objectData._historyFilterColorA);

					}
                    else if (obj is StoryEffectMain)
					{
						StoryEffectMain effectmain = obj as StoryEffectMain;

						// A matched effect is turned on with an empty callback, then its playing
						// flag and filter state are set from the snapshot.
						effectmain.On( () => { });

						effectmain.IsAnimePlaying = m_objectData._historyAnimePlaying;
						effectmain.SetFilter(m_objectData._historyFilter);					
					}

					// The saved transform is applied after the type-specific state, for every
					// matched object type.
					obj.gameObject.transform.localPosition = new Vector3(m_objectData._historyLocalPositionX, m_objectData._historyLocalPositionY, m_objectData._historyLocalPositionZ);
					obj.gameObject.transform.localRotation = Quaternion.Euler( m_objectData._historyLocalRotationX, m_objectData._historyLocalRotationY, 0 );
					obj.gameObject.transform.localScale    = new Vector3(m_objectData._historyLocalScaleX, m_objectData._historyLocalScaleY, m_objectData._historyLocalScaleZ);
				}
			}
			
			// 復帰対象でないオブジェクトの後始末
			if (!isActive)
			{
				// * グラフィックの破棄
				if(obj is StoryChrMain)
				{
					// Unmatched characters and backgrounds have their graphics released, unmatched
					// effects have IsAnimePlaying cleared and are turned off, and other types stay
					// hidden from the earlier SetActive(false).
					StoryChrMain chrmain = obj as StoryChrMain;
					chrmain.Release();
				}
				// * グラフィックの破棄
				if(obj is StoryBgMain)
				{
					StoryBgMain bgmain = obj as StoryBgMain;
					bgmain.Release ();
				}

				// * エフェクトアニメーション
				if(obj is StoryEffectMain)
				{
					StoryEffectMain effectmain = obj as StoryEffectMain;
				
					// アニメーション再生中の解除
					effectmain.IsAnimePlaying = false;
					effectmain.Off( () => { } );
					
				}
			}
		}
		
	}

    /// <summary>
    /// Stores the given dictionary reference as is, so later changes the caller makes to it are
    /// seen at restore time.
    /// </summary>
    public void SaveCommands(Dictionary<string, List<StoryCommandBase>> commands)
	{
		m_commandDictionary = commands;
	}

    /// <summary>
    /// Saves the history.
    /// </summary>
	public void saveHistory(StoryCommandBase command ,string mVoice_)
	{
		//履歴列に追加するデータのインスタンスを取得
		HistoryData historyData = new HistoryData();
		historyData._historyScenarioLael	= m_engine.scenarioPlayer.scenarioLabel;		// 一つ前のページのラベルを保存するので現在のラベル
		historyData._historyLine			= m_engine.scenarioPlayer.scenarioLine - 1;    // 現在の行番号から-1した行番号を記録
		StoryEngine.Log("saveHistory["+historyData._historyScenarioLael+"]["+historyData._historyLine+"]");
		// * タイトルの状態を取得
		AnimatorStateInfo titleState = m_engine.storyMain.titleAnimator.GetCurrentAnimatorStateInfo( 0 );
		// The title counts as shown only at scale Vector3.one and outside the "Off" state; the
		// same test is used for the subtitle below.
		historyData.isTitle = ( m_engine.storyMain.titleAnimator.transform.localScale == Vector3.one && titleState.IsName("Off") == false);
		historyData._historyTitleNameHAsh	= titleState.fullPathHash;
		historyData._historyTitleNormalizedTime = titleState.normalizedTime;

		// * サブタイトルの状態を取得
		AnimatorStateInfo subTitleState = m_engine.storyMain.subTitleAnimator.GetCurrentAnimatorStateInfo( 0 );
		historyData.isSubTitle = ( m_engine.storyMain.subTitleAnimator.transform.localScale == Vector3.one && subTitleState.IsName("Off") == false );
		historyData._historySubTitleNameHAsh = subTitleState.fullPathHash;
		historyData._historySubTitleNormalizedTime = subTitleState.normalizedTime;
		
		historyData._historyMessagePanelFlag = m_engine.storyUIManager.isWindowOn;
		historyData._historyUISystemFlag  =  m_engine.storyUIManager.isSystem;

        historyData._historyMenuBarOnFlag = m_engine.storyUIManager.isMenuBarOn;
        historyData._historyMenuBarFlag = m_engine.storyUIManager.isMenuBar;
        
        // For example, if page 1 had window text and page 2's window is empty, page 2's entry is
        // still flagged because page 1's entry was flagged.
        historyData._historyLogFlag = false;
        if (m_engine.storyMain.windowUILabel.text.Length > 0)
        {
            historyData._historyLogFlag = true;
        }
        else
        {
			int prevKey = m_historyDataDict.Count - 1;
			HistoryData prev;
			if(m_historyDataDict.TryGetValue(prevKey, out prev))
			{
				if(prev._historyLogFlag)
				{
					historyData._historyLogFlag = true;
				}
			}

        }
        if (historyData._historyLogFlag)
        {
            // The log window is switched on whenever the flag is set; RestoreHistory is where it
            // is switched back off.
            m_engine.storyUIManager.historyLogWindowOn();
        }

		// モノローグの履歴
		Dictionary<string, HistoryMonologueData> _historyMonologue = new Dictionary<string, HistoryMonologueData>();
		// Each monologue label is copied into a new HistoryMonologueData keyed by object name; Add
		// throws if two labels share an object name.
		if (m_engine.monologueManager.UiLabelList != null)
		{
			List<string> MonologueList = new List<string>(m_engine.monologueManager.UiLabelList.Keys);
			int cnt = MonologueList.Count;
			for (int i = 0; i < cnt; i++)
			{
				HistoryMonologueData info = new HistoryMonologueData();
				info._historyScenarioLael		= historyData._historyScenarioLael;
				info._historyLine				= historyData._historyLine;

				info._historyMonologueLabel		= m_engine.monologueManager.UiLabelList[MonologueList[i]].uILabel.text;
                StoryEngine.Log("[履歴テキスト] " + info._historyMonologueLabel);
				info._historyMonologueLine		= m_engine.monologueManager.UiLabelList[MonologueList[i]].line;
				info._historyMonologueObjName	= m_engine.monologueManager.UiLabelList[MonologueList[i]].objName;
				info._historyAlignment			= m_engine.monologueManager.UiLabelList[MonologueList[i]].uILabel.alignment;

				_historyMonologue.Add(info._historyMonologueObjName, info);
			}
		}

		// ライムの履歴
		float savedPositionY = m_engine.storyLimeMain.ScrollViewPositionY;
		// Each lime item's info is copied through the LimeItemInfo constructor and keyed by the
		// item's name; Add throws on a repeated name.
		Dictionary<string, StoryLimeManager.LimeItemInfo> _historyLime = new Dictionary<string, StoryLimeManager.LimeItemInfo>();
		if( m_engine.limeManager.LimeList != null )
		{
			List<string> LimeList = new List<string>(m_engine.limeManager.LimeList.Keys);
			int cnt = LimeList.Count;
			for (int i = 0; i < cnt; i++)
			{
				StoryLimeItem lime = m_engine.limeManager.LimeList[LimeList[i]];
				StoryLimeManager.LimeItemInfo info = new StoryLimeManager.LimeItemInfo(lime.StoryLimeItemInfo);
				_historyLime.Add(lime.name, info);
			}
		}

		// * 戻るボタンを有効にしておく
		m_engine.storyUIManager.historyBackOn();

		// * 文字列を保存
		historyData._historyTextLog	= m_engine.storyMain.windowUILabel.text;

		// * キャラクタ名を保存
		historyData._historyChrName		= m_engine.storyMain.windowNameUILabel.text;
        historyData._historyChrNameColor= m_engine.storyMain.windowNameUISprite.color;
        // * 音声ラベルを保存
        historyData._historyVoiceLabel	= mVoice_;

		// * 3Dオブジェクトの保存(3D空間配置）
		historyData._historyObjDataList = saveHistoryObject<StoryObjMain>(m_engine.story3DMain.storyObjMainList);
		historyData._historyChrDataList = saveHistoryObject<StoryChrMain>(m_engine.story3DMain.storyChrMainList);
		historyData._historyBgDataList = saveHistoryObject<StoryBgMain>(m_engine.story3DMain.storyBgMainList);
		historyData._historyIllustList = saveHistoryObject<StoryIllustMain>(m_engine.story3DMain.storyIllustMainList);
		historyData._historyEffectDataList = saveHistoryObject<StoryEffectMain>(m_engine.story3DMain.storyEffectMainList);

		// *オーディオ情報の保存
		historyData._historySondDataList = saveHistorySound();

		historyData._historyReflectionData = saveHistoryReflection();   //光の反射

		historyData._historyBlossomData    = saveHistoryBlossom();         //桜吹雪

		historyData._historySpeedLineData  = saveHistorySpeedLine();       //スピードライン

        // Unlike the three effect records above, the corner filter is stored as a single bool.
        historyData._historyCornerFilterFlag = saveHistoryCornerFilter();    //隅フィルタ

		
		//****************Monolog*****************
		historyData._historyMonologueDataList = _historyMonologue;
		//****************Lime********************
		historyData._historyLimeDataList = _historyLime;
		//****************Command*****************
		historyData._historyCommand = command;
		//****************Inste*******************
		historyData._historyInsteData = saveHistoryInsteData();

		// * 辞書に履歴を追加
		m_historyDataDict[m_historyDataDict.Count] = historyData;
    }

	/// <summary>
    /// 3Dオブジェクトの履歴保存
	/// </summary>
	private Dictionary<string, HistoryObjectData> saveHistoryObject<T>(List<T> list_) where T : Component
    {
		// A new dictionary is created per call and returned to the caller; GameObject names must
		// be unique within one list because Add throws on a duplicate.
		m_objectDataDict = new Dictionary<string, HistoryObjectData>();

		m_count = list_.Count;
		for(int i = 0; i < m_count; i++)
		{
			GameObject gameObject = list_[i].gameObject;

            m_objectData = new HistoryObjectData();
			// activeSelf reads the object's own flag, so an active child under an inactive parent
			// is saved as active; character and effect branches below may override it.
			m_objectData._historySetActive			= gameObject.activeSelf;

			//*****************振り分け***********************

			//*****************カラー***********************
			if (list_[i] is StoryObjMain)
			{
				StoryObjMain objMain = (object)list_[i] as StoryObjMain;

				m_objectData._historyColorR = objMain.spriteRenderer.color.r;
				m_objectData._historyColorG = objMain.spriteRenderer.color.g;
				m_objectData._historyColorB = objMain.spriteRenderer.color.b;
				m_objectData._historyColorA = objMain.spriteRenderer.color.a;

			}
			else if (list_[i] is StoryBgMain)
			{
				StoryBgMain bgmain =  (object)list_[i] as StoryBgMain;
		
				m_objectData._historyColorR = bgmain.spriteRenderer.color.r;
				m_objectData._historyColorG = bgmain.spriteRenderer.color.g;
				m_objectData._historyColorB = bgmain.spriteRenderer.color.b;
				m_objectData._historyColorA = bgmain.spriteRenderer.color.a;
			}
			else if (list_[i] is StoryChrMain)
			{
				StoryChrMain chrmain =  (object)list_[i] as StoryChrMain;

				// 表情履歴変数
				m_objectData._historyFaceSprite = chrmain.spriteDecal.SpriteName;

				m_objectData._historyColorR = chrmain.spriteRenderer.color.r;
				m_objectData._historyColorG = chrmain.spriteRenderer.color.g;
				m_objectData._historyColorB = chrmain.spriteRenderer.color.b;
				// Character alpha starts at 1 and is then chosen by fade state: an active fade-out
				// saves 0 and inactive, an active fade-in saves 1 and active, and with no fade
				// playing the renderer's current alpha is kept.
				m_objectData._historyColorA = 1.0f;

				StoryFadePlayer fade = StoryFadePlayer.Get(chrmain.spriteRenderer.gameObject);

				// A playing fade of any other type leaves both the alpha of 1 and the activeSelf
				// value unchanged.
				if (fade.isPlaying == true)
				{

					if (fade.fadeType == StoryFadePlayer.FadeType.FadeOut)
					{
						m_objectData._historyColorA = 0.0f;
						m_objectData._historySetActive = false;
					}
					else if (fade.fadeType == StoryFadePlayer.FadeType.FadeIn)
					{
						m_objectData._historyColorA = 1.0f;
						m_objectData._historySetActive = true;
					}
				}
				else
				{
					m_objectData._historyColorA = chrmain.spriteRenderer.color.a;
				}


			}
			else if (list_[i] is StoryIllustMain)
			{
				StoryIllustMain cardMain =  (object)list_[i] as StoryIllustMain;

				m_objectData._historyColorR = cardMain.spriteRenderer.color.r;
				m_objectData._historyColorG = cardMain.spriteRenderer.color.g;
				m_objectData._historyColorB = cardMain.spriteRenderer.color.b;
				// Illustration alphas, main and filter, are always saved as 1 whatever their
				// current value.
				m_objectData._historyColorA = 1.0f;

				m_objectData._historyFilterColorR = cardMain.spriteRendererFilter.color.r;
				m_objectData._historyFilterColorG = cardMain.spriteRendererFilter.color.g;
				m_objectData._historyFilterColorB = cardMain.spriteRendererFilter.color.b;
				m_objectData._historyFilterColorA = 1.0f;
			}
			else if (list_[i] is StoryEffectMain)
			{
				// *****************エフェクトデータ***********************
				// * 履歴にIn/On以外の状態が記録されるのを防止
				StoryEffectMain effectMain = (StoryEffectMain)(object)list_[i];
				// An active effect is saved as active only while its EffectAnimeType is In or On;
				// any other type is recorded as inactive.
				if(m_objectData._historySetActive)
				{
					switch(effectMain.EffectAnimeType)
					{
					case StoryEffectMain.EffectAnimeTypeEnum.In:
					case StoryEffectMain.EffectAnimeTypeEnum.On:
						break;
					default:
						m_objectData._historySetActive = false;
						break;
					}
				}

				// The animation state hash and normalized time are both read from layer 0 of the
				// effect's Animator.
				m_objectData._historyAnimeNameHAsh = effectMain.Animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
				m_objectData._historyNormalizedTime = effectMain.Animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
				
				m_objectData._historyAnimePlaying = effectMain.IsAnimePlaying;
				m_objectData._historyFilter		 = effectMain.IsFilter;
			}

			//*****************座標の保存処理***********************
			m_objectData._historyLocalPositionX   = gameObject.transform.localPosition.x;
			m_objectData._historyLocalPositionY   = gameObject.transform.localPosition.y;
			m_objectData._historyLocalPositionZ   = gameObject.transform.localPosition.z;
			m_objectData._historyLocalRotationX = gameObject.transform.localEulerAngles.x;
			m_objectData._historyLocalRotationY = gameObject.transform.localEulerAngles.y;
			m_objectData._historyLocalRotationZ = gameObject.transform.localEulerAngles.z;

			m_objectData._historyLocalScaleX = gameObject.transform.localScale.x;
			m_objectData._historyLocalScaleY = gameObject.transform.localScale.y;
			m_objectData._historyLocalScaleZ = gameObject.transform.localScale.z;
			
			// StoryTween完了
			StoryTweenPlayer storyTweenPlay = list_[i].gameObject.GetComponent<StoryTweenPlayer>();
			// When a StoryTweenPlayer is mid-tween, its after-transform replaces the values read
			// above, so the restored object lands where the tween would finish rather than at an
			// intermediate point.
			if (storyTweenPlay != null && storyTweenPlay.isPlaying )
			{
				m_objectData._historyLocalPositionX   = storyTweenPlay.afterTransform.localpositionX;
				m_objectData._historyLocalPositionY   = storyTweenPlay.afterTransform.localpositionY;
				m_objectData._historyLocalPositionZ   = storyTweenPlay.afterTransform.localpositionZ;
				m_objectData._historyLocalRotationX	  = storyTweenPlay.afterTransform.localRotationX;
				m_objectData._historyLocalRotationY   = storyTweenPlay.afterTransform.localRotationY;
				m_objectData._historyLocalRotationZ   = storyTweenPlay.afterTransform.localRotationZ;
				m_objectData._historyLocalScaleX = storyTweenPlay.afterTransform.localScaleX;
				m_objectData._historyLocalScaleY = storyTweenPlay.afterTransform.localScaleY;
				m_objectData._historyLocalScaleZ = storyTweenPlay.afterTransform.localScaleZ;
			}

			// * 辞書保存
			m_objectDataDict.Add(gameObject.name, m_objectData);
		}

		return m_objectDataDict;
    }

	// BGMだけの再生保存
	private Dictionary<string, HistorySoundData> saveHistorySound()
	{
		// Builds a new dictionary from currentCueList, leaving out "voice" and "se" players, and
		// copies each remaining player's label, cue names, volume, fades, loop and playing state.
		Dictionary<string, HistorySoundData> _historySondDataList = new Dictionary<string, HistorySoundData>();
		List<string> keyList = new List<string>(m_engine.currentCueList.Keys);

		m_count = keyList.Count;
		for (int i = 0; i < m_count; i++)
		{
			StorySoundPlayer player = m_engine.currentCueList[keyList[i]];
			// 一回の再生は除く
			if(player.soundType == "voice" || player.soundType == "se")
				continue;

			HistorySoundData soundData = new HistorySoundData();
			soundData._historyLabel             = player.label;
			soundData._historyCueSheetName      = player.cueSheetName;
			soundData._historyCueName           = player.cueName;
			soundData._historyVolume            = player.volume;
			soundData._historyFadeInTime        = player.fadeInTime;
			soundData._historyFadeOutTime       = player.fadeOutTime;
			soundData._historyLoopFlg           = player.isLoop;
			soundData._historyIsPlaying         = player.isPlaying;
			soundData._historySoundType         = player.soundType;

			long time = player.getTime();
			// 再生位置補正
			if (time > 0) 
			{
				// getTime() is a long, so the division drops the remainder: 12345 gives 12, and
				// with a fadeOutTime of 0.5 the stored position is 12.5.
				soundData._historyPlaybackPosition = (time / 1000 ) + player.fadeOutTime;
			} 
			else 
			{
				soundData._historyPlaybackPosition = 0;
			}
			

			// RestoreHistory looks these entries up by currentCueList keys, so GetKey() must give
			// the same key the player has in currentCueList.
			_historySondDataList.Add(player.GetKey(), soundData);
		}

		return _historySondDataList;
	}

	// スピードライン保存
	private HistorySpeedLineData saveHistorySpeedLine()
	{
		// * [スピードライン]オブジェクトの保存
		HistorySpeedLineData historySpeedLineData = new HistorySpeedLineData();
		// Without a speed line object the record is filled with inactive, hash 0 and time 0.
		if (m_engine.story3DMain.storyEffectSpeedLine != null )
		{
			historySpeedLineData._historyIsPlaying = m_engine.story3DMain.storyEffectSpeedLine.activeSelf;
			historySpeedLineData._historySpeedLineAnimeNameHAsh = m_engine.story3DMain.storyEffectSpeedLine.GetComponent<StoryEmoMain>().animator.GetCurrentAnimatorStateInfo(0).fullPathHash;
			historySpeedLineData._historySpeedLineNormalizedTime = m_engine.story3DMain.storyEffectSpeedLine.GetComponent<StoryEmoMain>().animator.GetCurrentAnimatorStateInfo(0).normalizedTime;
		}
		else
		{
			// * [スピードライン未使用]
			historySpeedLineData._historyIsPlaying = false;
			historySpeedLineData._historySpeedLineAnimeNameHAsh      = 0;
			historySpeedLineData._historySpeedLineNormalizedTime     = 0;
		}

		return historySpeedLineData;
	}

    private bool saveHistoryCornerFilter() {
        // Unity's bool conversion on a UnityEngine.Object is false for null or destroyed objects,
        // so either case saves the filter as off.
        if (!m_engine.story3DMain.storyEffectCornerFilter) {
            return false;
        }
        return m_engine.story3DMain.storyEffectCornerFilter.activeSelf;
    }
	private HistoryBlossomData saveHistoryBlossom()
	{
		//* [桜吹雪]オブジェクトの保存
		HistoryBlossomData historyBlossomData = new HistoryBlossomData();
		// A missing blossom object is saved as not playing; the reflection record below follows
		// the same rule.
		if (m_engine.story3DMain.storyEffectBlossom != null )
		{
			historyBlossomData._historyIsPlaying = m_engine.story3DMain.storyEffectBlossom.activeSelf;
		}
		else
		{
			// * [桜吹雪未使用]
			historyBlossomData._historyIsPlaying = false;
		}

		return historyBlossomData;
	}

	private HistoryReflectionData saveHistoryReflection()
	{
		//* [光の反射]オブジェクトの保存
		HistoryReflectionData historyReflectionData = new HistoryReflectionData();
		if (m_engine.story3DMain.storyEffectReflection != null )
		{
			historyReflectionData._historyIsPlaying = m_engine.story3DMain.storyEffectReflection.activeSelf;
		}
		else
		{
			// * [光の反射未使用]
			historyReflectionData._historyIsPlaying = false;
		}

		return historyReflectionData;		
	}
	


    // インステデータ保存
    private HistoryInsteData saveHistoryInsteData() {
        // * [インステ]オブジェクトの保存
        string historyInsteNameCenterOn = string.Empty;
        string historyInstePosition = string.Empty;
        Dictionary<string, StoryInsteManager.InsteItemInfo> historyInsteData = new Dictionary<string, StoryInsteManager.InsteItemInfo>();

        // When the inste list is null, the centering name, position and item dictionary all stay
        // empty.
        if (m_engine.insteManager.InsteList != null) {
            historyInsteNameCenterOn = m_engine.storyInsteMain.InsteNameCenterOn;
            historyInstePosition = m_engine.storyInsteMain.InstePosition;

            List<string> InsteKeyList = new List<string>(m_engine.insteManager.InsteList.Keys);
            int cnt = InsteKeyList.Count;
            for (int i = 0; i < cnt; i++) {
                StoryInsteItem insteItem = m_engine.insteManager.InsteList[InsteKeyList[i]];

                // IsGoodの状態を変数に戻す
                insteItem.StoryInsteItemInfo.IsGood = insteItem.IsGood;

                StoryInsteManager.InsteItemInfo info = new StoryInsteManager.InsteItemInfo(insteItem.StoryInsteItemInfo);
                // Items are keyed by info.Key, and Add throws if two items share a key.
                historyInsteData.Add(info.Key, info);
            }
        }

        HistoryInsteData historyInsteDataList = new HistoryInsteData();
        historyInsteDataList._historyInsteDataList = new Dictionary<string, StoryInsteManager.InsteItemInfo>();
        historyInsteDataList._historyInsteDataList = historyInsteData;
        historyInsteDataList._historyInsteNameCenterOn = historyInsteNameCenterOn;
        historyInsteDataList._historyInstePosition = historyInstePosition;
        return historyInsteDataList;
    }

	/// <summary>
	/// Sets the history skip flag.
	/// スキップフラグを制御する
	/// </summary>
	public void SetHistorySkipFlag(bool enable)
	{
        // * テキスト
        m_engine.textManager.isTextSkip = enable;

        // * サウンド
        m_engine.soundManager.soundSkipFlag = enable;

        // * アニメーション
        m_engine.animationManager.IsAnimeSkip = enable;

		// * モノローグ
		m_engine.monologueManager.IsTextSkip = enable;

		// * Lime
		m_engine.limeManager.LimeBackFlag = enable;

        // * インステ
        m_engine.insteManager.InsteBackFlag = enable;

        // The same flag goes to the text, sound, animation, monologue, lime and inste managers;
        // only turning skipping off also calls Reposition on the lime view.
        if (enable == false)
        {
            m_engine.storyLimeMain.Reposition();
        }
	}
}
