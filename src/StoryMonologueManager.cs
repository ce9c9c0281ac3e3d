/*
 * Shows story monologue text. Each StartMonologue call builds or reuses a UILabel row in the
 * shared monologue table, then fills it by text-manager typing or by a two-second StoryFadePlayer
 * fade-in, and may start a voice. The scenario loop polls IsWaitMonologueCommand, which reads the
 * status fields, the tap flag set by StoryInputTouch and the sound manager to decide between
 * waiting, advancing and reporting a history skip. Labels live in m_uiLabelList under
 * slot-numbered keys, and m_monologueCount tracks filled slots up to ten. EndMonologue and
 * EndMonologueForcing tear that set down, and RestoreMonologue rebuilds it from history.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class StoryMonologueManager : MonoBehaviour
{
    /// <summary>
    /// When true, startMonologue only refreshes the highest-slot label instead of creating one, and
    /// the tap checks in IsWaitMonologueCommand treat it like a tap or return 0 at once.
    /// </summary>
    public bool IsTextSkip;

    /// <summary>
    /// Callers get the live dictionary. resetUiLabel swaps in a new instance, so a reference held
    /// across a reset keeps the old entries.
    /// </summary>
    public Dictionary<string, MonologueInfo> UiLabelList { get { return m_uiLabelList; } }

    /// <summary>
    /// Seconds auto mode lingers on a finished line before advancing. waitEndTime counts up to this
    /// value.
    /// </summary>
    private const float WaitEndOfChapter																= 1.5f;

    /// <summary>
    /// Fade player of the most recent fade-in label. A tap during a fade calls SkipFade on it.
    /// </summary>
    private	StoryFadePlayer									m_fadePlayer;
    private	Dictionary<string, MonologueInfo>				m_uiLabelList												= new Dictionary<string, MonologueInfo>();

    /// <summary>
    /// Voice players started by the current line. The list is recreated empty on every start, so a
    /// tap only stops this line's voice.
    /// </summary>
    private List<StorySoundPlayer>							m_soundPlayers;

    /// <summary>
    /// Table slots filled so far. A one-line label takes one slot and a two-line label takes two,
    /// and the table is cleared before the count would pass ten.
    /// </summary>
    private	int												m_monologueCount;
    /// <summary>
    /// Set by StoryInputTouch and cleared when IsWaitMonologueCommand consumes it, so several taps
    /// between polls count once.
    /// </summary>
    private	bool											m_isTouch;
	/// <summary>
	/// Seconds accumulated from AppTime.deltaTime while auto mode waits. It is reset whenever a
	/// wait ends.
	/// </summary>
	private	float											waitEndTime;
    /// <summary>
    /// Lets endFade start only one coroutine per fade. It is cleared again when the _kFadeEnd state
    /// is next seen.
    /// </summary>
    private	bool											m_endFadeFlag;
    private	MonologueStatus									m_monologueStatus;
    private	FadeStatus										m_fadeStatus;


    //
    // コマンド ウェイトの処理
    // １	：	待ち続ける
    // ０	：	進む
    // ２	：	履歴スキップ
    // 
    public sbyte IsWaitMonologueCommand()
    {
        switch( m_monologueStatus )
        {

            case MonologueStatus._kMonologueTyping:
                // While typing, the text manager's wait code decides first: 2 passes a history
                // skip straight through, and 1 means the text is still being typed.
                if( MonoSingleton<StoryEngine>.Instance.textManager.IsWaitTextCommand == 2 )
                {                                               // 履歴スキップ
                    return ( 2 );
                }
                else if( MonoSingleton<StoryEngine>.Instance.textManager.IsWaitTextCommand == 1 )
                {                                               // ウェイトだったら
                    // A tap made during typing is discarded here, so it cannot carry over and
                    // advance past the line once typing finishes.
                    if( m_isTouch == true )
                    {
                        m_isTouch = false;
                    }
                }
                else if( MonoSingleton<StoryEngine>.Instance.textManager.IsWaitTextCommand == 0 )
                {
                    // Typing has finished. A tap or skip mode advances and cuts this line's voice;
                    // otherwise the line waits while any tracked sound still plays, then on auto
                    // mode's timer.
                    if( m_isTouch == true || IsTextSkip == true )
                    {                                                // タップ処理
                        m_isTouch = false;

                        for( int i = 0, max = m_soundPlayers.Count; i < max; i++ )
                        {
                            m_soundPlayers[i].soundStop();
                        }

                        waitEndTime			= 0.0f;

                        return ( 0 );
                    }
                    else if( MonoSingleton<StoryEngine>.Instance.soundManager.IsWaitSoundCommand("Wait") == 1 )
                    {                                           // サウンドのウェイト
                        return ( 1 );
                    }
					else if( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto == true)
					{
	                    // Example: with AppTime.deltaTime of 0.5, waitEndTime goes 0.5, 1.0 and
	                    // 1.5 over three calls that return 1. The fourth call sees 1.5, which is
	                    // not below WaitEndOfChapter, so it resets the timer and returns 0.
	                    if(waitEndTime < WaitEndOfChapter){
	                    	waitEndTime += AppTime.deltaTime;
							return(1);
						}else{
	                        waitEndTime			= 0.0f;
	                        return ( 0 );
						}
					}
                }
                // Any other text-manager result keeps waiting, as does a finished line with no
                // tap, no playing sound and no auto mode.
                return ( 1 );       // ２では駄目
            // Fade lines step through FadeStatus: _kFade until the fade callback, _kFadeEnd until
            // a tap or the auto timeout, _kFadeHistory returning 2 until the end-of-frame
            // coroutine runs, then _kFadeNext, which advances once and drops to _kNone.
            case MonologueStatus._kMonologueFade:
                if( m_fadeStatus == FadeStatus._kFadeNext )
                {
                    m_fadeStatus = FadeStatus._kNone;
                    return ( 0 );
                }
                else if( m_fadeStatus == FadeStatus._kFadeHistory )
                {                 
                    // m_endFadeFlag makes repeated polls in this state start a single coroutine.
                    endFade();
                    return ( 2 );
                }
                else if( m_fadeStatus == FadeStatus._kFade )
                {
                    if( IsTextSkip == true )
                    {                                               // 履歴スキップ
                        return ( 0 );
                    }
                    else if( m_isTouch == true )
                    {                                               // タップ処理
                        m_isTouch = false;
                        // This poll still returns 1. The line advances only after the status later
                        // reaches _kFadeEnd.
                        m_fadePlayer.SkipFade();
                    }

                }
                else if( m_fadeStatus == FadeStatus._kFadeEnd )
                {                                                   // フェード完了
                    // Re-arms endFade for the coming _kFadeHistory step.
                    m_endFadeFlag = false;
                    if( IsTextSkip == true )
                    {                                               // 履歴スキップ
                        return ( 0 );
                    }
                    else if( m_isTouch == true )
                    {                                               // タップ処理
                        m_isTouch = false;  
                        
                        for( int i = 0, max = m_soundPlayers.Count; i < max; i++ )
                        {
                            m_soundPlayers[i].soundStop();
                        }                     

                        waitEndTime			= 0.0f;

                        // Instead of returning 0 now, the line passes through _kFadeHistory, so
                        // the next polls return 2 and then 0.
                        m_fadeStatus = FadeStatus._kFadeHistory;
                    }
					else
					{
						if( MonoSingleton<StoryEngine>.Instance.soundManager.IsWaitSoundCommand("Wait") == 1 )
	                    {                                           // サウンドのウェイト
	                        return ( 1 );
	                    }
						else if( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto == true)
						{
		                    if(waitEndTime < WaitEndOfChapter){
		                    	waitEndTime += AppTime.deltaTime;
								return(1);
							}else{
		                        waitEndTime			= 0.0f;
								// Auto mode's timeout follows the same _kFadeHistory route as a
								// tap, without stopping the voice.
								m_fadeStatus = FadeStatus._kFadeHistory;
							}	
						}
					}                    
                }
                return ( 1 );
            // _kNone and _kMonologueEnd never block commands, and leaving the switch here clears
            // any partial auto wait.
            default:
                waitEndTime			= 0.0f;
                return ( 0 );
        }
    }

    //
    // モノローグ終了を待つ
    // ０：進む
    // １：待ち続ける
    //
    public sbyte IsWaitMonologueEnd()
    {
        // Returns 1 only between EndMonologue and the end of its one-second coroutine.
        switch( m_monologueStatus )
        {
            case MonologueStatus._kMonologueEnd:
                return ( 1 );
            default:
                return ( 0 );
        }
    }

    //
    // 会話の開始
    //
    public void StartMonologue( StoryScenarioData data )
    {
        // Reactivates the monologue root only when needed; both end methods deactivate it.
        if (MonoSingleton<StoryEngine>.Instance.storyMonologueMain.gameObject.activeSelf == false)
        {
            MonoSingleton<StoryEngine>.Instance.storyMonologueMain.gameObject.SetActive(true);
        }

        startMonologue( data );
    }

    //
    // 会話の開始
    //
    private void startMonologue( StoryScenarioData data )
    {
        bool							isTyping;

        // Fresh tap flag and player list, so nothing left over from the previous line can advance
        // this one or be stopped by it.
        m_isTouch						= false;
        m_soundPlayers			        = new List<StorySoundPlayer>();

        // The menu bar and table cleanup run only on the first line of a block, detected by status
        // _kNone, which both end methods restore.
        if( IsTextSkip == false && m_monologueStatus == MonologueStatus._kNone )
        {
            MonoSingleton<StoryEngine>.Instance.storyUIManager.menuBarIn();
            MonoSingleton<StoryEngine>.Instance.storyUIManager.isMenuBarOn = true;
            resetUiLabel();
        }

        // Only the exact value "typing" in mArg1 selects typing; anything else fades.
        isTyping						= data.mArg1 == "typing";
        m_monologueStatus				= ( isTyping == true ) ? MonologueStatus._kMonologueTyping : MonologueStatus._kMonologueFade;
        if( IsTextSkip == false )
        {
            if (data.mVoice != string.Empty)
            {
                // mPageCtrl is set to "Wait" before playing. The returned voice players are kept
                // so a tap can stop them.
                data.mPageCtrl = "Wait";
                m_soundPlayers = MonoSingleton<StoryEngine>.Instance.soundManager.SoundPlay(data, "voice");
            }

            // The table is cleared on an explicit "reset" in mArg3, when it already holds ten
            // slots, or when the new label would overflow ten. resetUiLabel also zeroes the count.
            if( data.mArg3 == "reset" )
            {
                resetMonologueCount();
                resetUiLabel();
            }
            else if( m_monologueCount >= 10 )
            {
                resetUiLabel();
            }
            // mArg5 is the new label's line count. When empty it is written back into data as "1",
            // and int.Parse throws on non-numeric text.
            if( data.mArg5 == string.Empty )
            {
                data.mArg5				= "1";
            }

            // Example: with 9 slots used and a two-line label, 9 + 2 = 11 exceeds 10, so the table
            // is cleared and the label takes slots 1 and 2.
            if( m_monologueCount + int.Parse( data.mArg5 ) > 10 )
            {
                resetUiLabel();
            }
            // mArg4 is the target slot for this label. A table already at or past that slot is
            // cleared, then blank one-line labels fill the gap.
            if( data.mArg4 != string.Empty )
            {
                if( m_monologueCount >= int.Parse( data.mArg4 ) )
                {
                    resetUiLabel();
                }
                // Example: with a count of 2 and mArg4 "5", i is 4, so fillers are made while com
                // is 2 and 3. That leaves the count at 4, and the one-line label below gets slot
                // 5.
                for( int i = int.Parse( data.mArg4 ) - 1, com = m_monologueCount; com < i; com ++ )
                {
                    makeGameObject(1);
                }
            }

            m_fadeStatus				= ( isTyping == true ) ? FadeStatus._kNone : FadeStatus._kFade;

            UILabel					monologueLabel;

            // The key uses the count after the line count is added, so the label's name carries
            // its last slot.
            monologueLabel				= makeGameObject( int.Parse( data.mArg5 ) );

            var						heroine_name = "ヒロイン";

            // Falls back to the default name in the story viewer, or when no user or user name is
            // available.
            if (!AppScene<AppSceneStoryMain>.Instance.storyViewerFlag && SysUser.Instance != null && SysUser.Instance.heroine_name != null)
              heroine_name = SysUser.Instance.heroine_name;

            monologueLabel.text			= data.mText.Replace("《User》", heroine_name);

            NGUIText.Alignment		align = NGUIText.Alignment.Left;
            if( data.mArg2 != string.Empty )
            {
                // Parses mArg2 into an NGUI alignment, ignoring case. An unknown name makes
                // Enum.Parse throw ArgumentException.
                align					= (NGUIText.Alignment)Enum.Parse( typeof(NGUIText.Alignment), data.mArg2, true );
            }
            monologueLabel.alignment	= align;

            // The table repositions right after the label is added and aligned, before font size
            // and colour are set.
            MonoSingleton<StoryEngine>.Instance.storyMonologueMain.monologueTable.Reposition();

            //
            // フォントサイズの設定
            //
            if( data.mArg7 != string.Empty )
            {
                // mArg7 overrides the default 24-point size and must parse as an integer.
                monologueLabel.fontSize		= int.Parse( data.mArg7 );
            }
            else
            {
                monologueLabel.fontSize		= 24;
            }

            //
            // テキストの色設定の勝手にタイピングと違うので、呼び出し順を変更
            //
            if( data.mArg1 == "typing" )
            {
                monologueLabel.color		= new Color( 1, 1, 1, 1 );
                MonoSingleton<StoryEngine>.Instance.textManager.SendTextMonologue( data, monologueLabel );
            }
            else
            {
                // An existing fade component is reused when makeGameObject returned a label that
                // already existed for this key.
                m_fadePlayer					= monologueLabel.gameObject.GetComponent<StoryFadePlayer>();
                if( m_fadePlayer == null )
                {
                    m_fadePlayer					= monologueLabel.gameObject.AddComponent<StoryFadePlayer>();
                }
                // Fades in over 2 seconds with onEndFadeOut as callback, which sets _kFadeEnd so
                // the wait logic can move on.
                m_fadePlayer.Fade( string.Empty, StoryFadePlayer.FadeType.FadeIn, monologueLabel, 2f, onEndFadeOut );
                
            }
        }
        else
        {
            //
            // 履歴スキップ
            //
            var			keys			= new List<string>(m_uiLabelList.Keys);
            // Keys are ordered by numeric slot, so "Monologue_2_..." sorts before
            // "Monologue_10_...", which plain string order would reverse.
            keys.Sort( ( a, b ) => monologueSlot( a ).CompareTo( monologueSlot( b ) ) );

            // arySize indexes the highest-slot label. With no labels nothing is updated, and
            // m_fadeStatus keeps its previous value.
            int			arySize		= keys.Count - 1;
            if( arySize >= 0 )
            {
                if( data.mArg1 == "typing" )
                {
                    m_fadeStatus					= FadeStatus._kNone;
                    m_uiLabelList[keys[arySize]].uILabel.color	= new Color( 1, 1, 1, 1 );
                    MonoSingleton<StoryEngine>.Instance.textManager.SendTextMonologue( data, m_uiLabelList[keys[arySize]].uILabel );
                }
                else
                {
                    // Skip mode shows fade text at once and sets _kFadeEnd, where IsTextSkip makes
                    // the next poll return 0.
                    m_fadeStatus					= FadeStatus._kFadeEnd;
                    m_uiLabelList[keys[arySize]].uILabel.color	= new Color( 1, 1, 1, 1 );
                    m_uiLabelList[keys[arySize]].uILabel.text	=  data.mText;
                    MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag( false );
                }
            }

			MonoSingleton<StoryEngine>.Instance.storyMonologueMain.monologueTable.Reposition();
        }
    }

    //
    private static int monologueSlot( string key_ )
    {
        // Slot number from a "Monologue_<slot>_..." key; 0 if the key has another form.
        int			slot;
        // Example: "Monologue_12_scene_3" splits with parts[1] equal to "12", giving slot 12.
        string[]	parts		= key_.Split( '_' );
        if( parts.Length > 1 && int.TryParse( parts[1], out slot ) )
        {
            return ( slot );
        }
        return ( 0 );
    }

    //
    private void onEndFadeOut()
    {
        // Lets IsWaitMonologueCommand leave the _kFade branch and begin the end-of-line wait.
        m_fadeStatus				= FadeStatus._kFadeEnd;
    }

    //
    // 画面タップを受け取る
    //
    public void StoryInputTouch()
    {
        StoryEngine.Log("StoryInputTouch", "yellow");
        // A tap that is already pending is not counted again.
        if( m_isTouch == false )
        {
        StoryEngine.Log("StoryInputTouch : _touchFlag == false", "yellow");
            m_isTouch					= true;
        }
    }

    //
    // ゲームオブジェクトを作る
    //
    private UILabel makeGameObject( int _num )
    {
        // The count grows before the key is built, so a two-line label at count 3 is named
        // "Monologue_5_" followed by the scenario label and line.
        m_monologueCount			= m_monologueCount + _num;
        return makeGameObject( "Monologue_" + m_monologueCount + "_" + MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLabel + "_" + MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLine, _num, MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLabel, MonoSingleton<StoryEngine>.Instance.scenarioPlayer.scenarioLine );
    }

    //
    // ゲームオブジェクトを作る
    // 
    private UILabel makeGameObject( string key_, int num_, string scenarioLabel_, int scenarioLine_ )
    {
        GameObject				labelClone  = null;

        MonologueInfo			info		= null;

        // An existing key returns its label with no new object, even though the caller's count has
        // already been advanced.
        if( m_uiLabelList.TryGetValue( key_, out info ) )
        {
            return ( info.uILabel );
        }

        // Only 2 selects the two-line template; every other count uses the one-line template.
        if( num_ == 2 )
        {   // ２行
            labelClone			= (GameObject)Instantiate( MonoSingleton<StoryEngine>.Instance.storyMonologueMain.labelMonologueBase02 );
        }
        else
        {   // １行
            labelClone			= (GameObject)Instantiate( MonoSingleton<StoryEngine>.Instance.storyMonologueMain.labelMonologueBase01 );
        }

        labelClone.transform.parent			= MonoSingleton<StoryEngine>.Instance.storyMonologueMain.monologueTable.gameObject.transform;
        // Setting the parent this way keeps the world transform, so local scale is reset to one
        // relative to the table.
        labelClone.transform.localScale		= Vector3.one;
        labelClone.name						= key_;

        UILabel					uiLabel		= labelClone.GetComponent<UILabel>();
        uiLabel.text						= string.Empty;

        uiLabel.gameObject.SetActive( true );

        info					= new MonologueInfo();
        info.scenarioLabel					= scenarioLabel_;
        info.scenarioLine					= scenarioLine_;
        info.line							= num_;
        info.uILabel						= uiLabel;
        info.objName						= key_;

        // Stored under the object's name, which RestoreMonologue compares against history object
        // names.
        m_uiLabelList.Add( key_, info );

        return ( info.uILabel );
    }


    //
    // モノローグをリセットする
    //
    private void resetUiLabel()
    {
        if (m_uiLabelList != null)
        {
            // Keys are copied before destroying. Unity's Destroy takes effect later in the frame,
            // and the dictionary is then replaced rather than cleared.
            var			keys	= new List<string>(m_uiLabelList.Keys);
            for( int i = 0, max = keys.Count; i < max; i ++ )
            {
                Destroy( m_uiLabelList[keys[i]].uILabel.gameObject );
            }
        }
        m_uiLabelList				= new Dictionary<string, MonologueInfo>();
        resetMonologueCount();
    }

    //
    // モノローグカウントをリセットする
    //
    private void resetMonologueCount()
    {
        m_monologueCount			= 0;
    }

    //
    // モノローグを強制的に終了させる
    //
    public void EndMonologueForcing()
    {
        // Immediate teardown. EndMonologue does the same steps after a one-second wait.
        resetMonologueCount();
        resetUiLabel();
        MonoSingleton<StoryEngine>.Instance.storyMonologueMain.gameObject.SetActive(false);
        m_monologueStatus				= MonologueStatus._kNone;
    }

    //
    // モノローグを終了させる
    //
    public void EndMonologue()
    {
        // Setting _kMonologueEnd first makes IsWaitMonologueEnd return 1 until the coroutine
        // finishes.
        m_monologueStatus			= MonologueStatus._kMonologueEnd;
        StartCoroutine( coEndMonologue() );
    }

    IEnumerator coEndMonologue()
    {
        yield return new WaitForSeconds( 1f );
        resetMonologueCount();
        resetUiLabel();
        MonoSingleton<StoryEngine>.Instance.storyMonologueMain.gameObject.SetActive(false);
        m_monologueStatus			= MonologueStatus._kNone;

        yield return 0;
    }

    //
    // フェード完了の処理
    //
    private void endFade()
    {
        if( m_endFadeFlag == false )
        {
            m_endFadeFlag			= true;
            StartCoroutine( coEndFade() );
        }
    }

    IEnumerator coEndFade()
    {
        // Waiting for the end of the frame lets this frame's polls return 2 before _kFadeNext
        // turns the next poll into 0.
        yield return new WaitForEndOfFrame();
        m_fadeStatus				= FadeStatus._kFadeNext;

        yield break;
    }

    //
    // 履歴からの復元
    //
    public void RestoreMonologue( Dictionary<string, StoryHistoryManager.HistoryMonologueData> list_ )
    {
        // The count is rebuilt from history line counts below. A null list returns with the
        // existing labels left as they are.
        resetMonologueCount();

        if( list_ == null )
        {
            return;
        }


        List<string>                assignKeys;
        assignKeys  = new List<string>();
        var         keys    = new List<string>(list_.Keys);
        for( int i = 0, max = keys.Count; i < max; i++ )
        {
            StoryHistoryManager.HistoryMonologueData      data;
            data                    = list_[keys[i]];
            assignKeys.Add( data._historyMonologueObjName );
        }

        //
        // 履歴以外の余剰モノローグを消す
        //
        if( m_uiLabelList != null )
        {
            var					causeKeys		= new List<string>(m_uiLabelList.Keys);
            // Labels whose key is not among the history object names are destroyed and dropped.
            // Matching labels stay and are reused by makeGameObject.
            causeKeys.RemoveAll( a => { return ( assignKeys.Contains(a) ); } );

            for( int i = 0, max = causeKeys.Count; i < max; i ++ )
            {
                Destroy( m_uiLabelList[causeKeys[i]].uILabel.gameObject );
                m_uiLabelList.Remove( causeKeys[i] );
            }
        }

        // Sorting restores labels in slot order, so the table order follows the history slots.
        keys.Sort( ( a, b ) => monologueSlot( a ).CompareTo( monologueSlot( b ) ) );

        for( int i = 0, max = keys.Count; i < max; i++ )
        {
            StoryHistoryManager.HistoryMonologueData      data;

            data                    = list_[keys[i]];

            // makeGameObject with an explicit key leaves the count alone, so each entry's line
            // count is added here; entries of 1 and 2 lines leave the count at 3.
            m_monologueCount		= m_monologueCount + data._historyMonologueLine;
            UILabel					monologuelabel;

            monologuelabel			= makeGameObject( data._historyMonologueObjName, data._historyMonologueLine, data._historyScenarioLael, data._historyLine );

            monologuelabel.text = data._historyMonologueLabel;
            StoryEngine.Log("★履歴の復元 : " + monologuelabel.text, "orange");

            monologuelabel.alignment = data._historyAlignment;
        }
    }


    //
    // モノローグのステータス
    //
    private enum MonologueStatus : int
    {
        /// <summary>
        /// _kNone means no monologue block is open. _kMonologueEnd covers the delay inside
        /// coEndMonologue.
        /// </summary>
        _kNone								= 0,
        _kMonologueTyping					= 1,
        _kMonologueFade						= 2,
        _kMonologueEnd						= 3
    }

    //
    // フェードのステータス
    //
    private enum FadeStatus : int
    {
        /// <summary>
        /// Fade lines move through _kFade, _kFadeEnd, _kFadeHistory and _kFadeNext, then back to
        /// _kNone. Typing lines stay at _kNone.
        /// </summary>
        _kNone								= 0,
        _kFade								= 1,
        _kFadeEnd							= 2,
        _kFadeHistory						= 3,
        _kFadeNext							= 4

    }

    //
    // モノローグ情報クラス
    //
    public class MonologueInfo
    {
        public string													scenarioLabel;                        // シナリオラベル
        public int														scenarioLine;                              // シナリオ行

        public UILabel													uILabel;
        /// <summary>
        /// Line count passed to makeGameObject, which is also the number of slots the label takes.
        /// objName repeats the dictionary key.
        /// </summary>
        public int														line;
        public string													objName;
    }

}
