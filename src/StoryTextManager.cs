/*
 * Types one scenario text page into a UILabel a character at a time and then holds it until the
 * page is advanced. SendText or SendTextMonologue picks the label, text and speed. setText then
 * resets the counters, fills in the player name and sets up the speaker name plate. Each frame
 * Update steps the page state machine from SendChar through SendCharEnd and WaitInput to
 * NextCommand, and StoryInputTouch and the scenario player's auto flag move it along. Callers can
 * poll IsWaitTextCommand to see whether the page is still busy.
 */
using UnityEngine;
using System;

public class StoryTextManager : MonoBehaviour
{
    /// <summary>
    /// Threshold for the speed-scaled accumulated time; reaching it appends the next character or
    /// tag group.
    /// </summary>
    private const float WaitEndSec = 0.5f;

	/// <summary>
	/// States of the current page; in None, Update does nothing for the page.
	/// </summary>
	private enum PageStatus
	{
		None,
		SendChar,
		SendCharEnd,
		WaitInput,
		NextCommand,
	}

	private enum TextStatus
	{
		None,
		Text,
		Monologue
	}

    private float m_speed = SysOption.GetOptionTextSpeed();

    /// <summary>
    /// Measures real elapsed time from Awake, and Update turns it into the frame delta used for
    /// typing.
    /// </summary>
    private System.Diagnostics.Stopwatch m_watch = new System.Diagnostics.Stopwatch();
	private UILabel m_label;
	private bool m_isTouch;
	private string m_playerName;
	private string m_chrName;
    private string m_chrNameBox;
    private string m_windowText;
	/// <summary>
	/// Accumulated time scaled by m_speed, reset to zero each time text is appended.
	/// </summary>
	private double m_waitingSec;
	/// <summary>
	/// Count of characters of m_windowText already shown; color tags are counted in full, so it can
	/// jump by more than one per step.
	/// </summary>
	private int m_currentTextLength;
	private int m_currentTextLengthMax;
	private PageStatus m_pageStatus = PageStatus.None;
	private TextStatus m_textStatus = TextStatus.None;
	private StoryScenarioData m_scenarioData;

	/// <summary>
	/// Static, so every instance shares one delta; it is computed after the state step, so each
	/// frame types with the previous frame's delta.
	/// </summary>
	private static double m_deltaTime;
	private static double m_totalSeconds;
	private static double m_lastTotalSeconds;
    /// <summary>
    /// When set, updateSendChar shows the whole page at once, and setText leaves the old label text
    /// of a monologue page in place.
    /// </summary>
    public bool isTextSkip = false;

    void Awake()
    {
        m_watch.Start();
    }

    void Update ()
	{
		switch( m_pageStatus )
		{
			case PageStatus.SendChar:
				updateSendChar();
				break;
			case PageStatus.SendCharEnd:
				updateSendCharEnd();
				break;
			case PageStatus.WaitInput:
				updateWaitInput();
				break;
			case PageStatus.NextCommand:
				updateNextCommand();
				break;
		}

        m_totalSeconds = m_watch.Elapsed.TotalSeconds;
        m_deltaTime = m_totalSeconds - m_lastTotalSeconds;
        m_lastTotalSeconds = m_totalSeconds;
	}

	/// <summary>
	/// Returns 1 while a page is being typed or is waiting for input, and 0 once it has reached
	/// NextCommand or None, so a caller can poll until the text command is done.
	/// </summary>
	public SByte IsWaitTextCommand
	{
		get
		{
            switch (m_pageStatus)
            {
                case PageStatus.SendChar:
                case PageStatus.SendCharEnd:
                case PageStatus.WaitInput:
                    return 1;
                case PageStatus.NextCommand:
                    return 0;
                default:
                    return 0;
            }
		}
	}

	public 	void	SendText( StoryScenarioData data )
	{
		m_textStatus		= TextStatus.Text;
		m_label				= MonoSingleton<StoryEngine>.Instance.storyMain.windowUILabel;
		// Wraps the text in a color tag; getText copies such tags whole, so the color applies from
		// the first typed character.
		m_windowText		= "[323232]" + data.mText + "[-]";
		m_speed				= SysOption.GetOptionTextSpeed();
		
		setText( data );
	}

	public 	void	SendTextMonologue( StoryScenarioData data , UILabel uiLabel )
	{
		m_textStatus		= TextStatus.Monologue;
		m_label				= uiLabel;
		m_windowText		= data.mText;
		// Monologue pages ignore the option and use a fixed speed of 10, so one character appears
		// about every 0.05 seconds (0.5 / 10).
		m_speed				= 10f;
		
		setText( data );
	}

	/// <summary>
	/// A touch while typing shows and finishes the whole page at once, and a touch while waiting
	/// moves the page to NextCommand. Touches in any other state are ignored.
	/// </summary>
	public void StoryInputTouch()
	{
        if( m_pageStatus == PageStatus.SendChar )
		{
			m_isTouch = false;

			MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag( false );

			m_currentTextLength = m_windowText.Length;
			m_label.text = m_windowText;		
			
			if( m_textStatus == TextStatus.Text )
			{
				MonoSingleton<StoryEngine>.Instance.storyMain.windowChgtxt.SetActive( true );
			}
			
			m_pageStatus = PageStatus.SendCharEnd;
			// Called directly so the page leaves SendChar in this same call rather than on the
			// next Update.
			updateSendCharEnd();
		}
		else if( m_pageStatus == PageStatus.WaitInput )
		{
			m_pageStatus = PageStatus.NextCommand;
		}
	}

	private void setText( StoryScenarioData data )
	{
		m_pageStatus			= PageStatus.SendChar;
		m_scenarioData			= data;
		// Default name; it is replaced by the user's heroine name unless the story viewer flag is
		// set or no user name exists.
		m_playerName			= "ヒロイン";

		if( !AppScene<AppSceneStoryMain>.Instance.storyViewerFlag && SysUser.Instance != null && SysUser.Instance.heroine_name != null ){
			m_playerName = SysUser.Instance.heroine_name;
		}

        // The placeholder is substituted before m_currentTextLengthMax is taken, so the length
        // counts the real name.
        m_windowText = m_windowText.Replace("《User》", m_playerName);

		MonoSingleton<StoryEngine>.Instance.storyMain.windowUILabel.text = string.Empty;

		m_waitingSec			= 0;
		m_currentTextLength		= 0;
		m_currentTextLengthMax	= m_windowText.Length;
		m_label.fontSize		= 28;
        m_chrName				= string.Empty;

		// For a skipped monologue the label is not cleared here; updateSendChar then overwrites it
		// with the full page.
		if( m_textStatus == TextStatus.Monologue && isTextSkip )  {
			StoryEngine.Log("SKIP", "red");
		} else {
			m_label.text = string.Empty;
		}

		if( m_textStatus == TextStatus.Text )
		{
            string charakeyName = m_scenarioData.mArg1;											// キャラ口パク
			MonoSingleton<StoryEngine>.Instance.story3DMain.CharaTalk( charakeyName );

            string nameColor	= string.Empty;
			m_chrName			= string.Empty;
            m_chrNameBox		= "PlateName01";

            MonoSingleton<StoryEngine>.Instance.storyMain.windowNameUISprite.spriteName = m_chrNameBox;

			// キャラの名前を表示
			if( m_scenarioData.mArg1 != string.Empty )
			{
                // 名前が指定された場合は、名前をセット。指定されていなければデフォルトの名前が表示される
				StoryCharaData charaData;
				// mArg1 is a character key whose data gives the name and plate color; mArg2, when
				// set, overrides only the name.
				if( MonoSingleton<StoryEngine>.Instance.dataLoader.charaDatas.TryGetValue( m_scenarioData.mArg1 , out charaData ) )
				{
					m_chrName = charaData.mNameText;
					nameColor = charaData.mNameBoxColor;
				}

				// スクリプト指定で強制的に名前を変更
				if( m_scenarioData.mArg2 != string.Empty )
				{
					m_chrName = m_scenarioData.mArg2;
				}

				MonoSingleton<StoryEngine>.Instance.storyMain.windowNameUILabel.text = m_chrName;
				MonoSingleton<StoryEngine>.Instance.storyMain.windowName.SetActive( true );
			}
			else if( m_scenarioData.mArg2 != string.Empty )
			{
				// 名前を指定して、あらすじ名を指定していない場合は、スクリプト内容に対応する名前に
				if( m_scenarioData.mArg2 == "《User》" )
				{
					// With no key, an mArg2 of 《User》 shows the player name on a pink plate, and
					// any other mArg2 is shown on a black plate.
					m_chrName = m_playerName;
					nameColor = "F9A1D0";
				}
				else
				{
					m_chrName = m_scenarioData.mArg2;
					nameColor = "000000";
				}

				MonoSingleton<StoryEngine>.Instance.storyMain.windowNameUILabel.text = m_chrName;
				MonoSingleton<StoryEngine>.Instance.storyMain.windowName.SetActive( true );
			}
			else
			{
				MonoSingleton<StoryEngine>.Instance.storyMain.windowName.SetActive( false );
			}
            
			// Only a six-digit hex string is used, with each pair divided by 255, so FF8000 gives
			// (1, 0.502, 0). Other lengths leave the plate color unchanged, and non-hex digits
			// make int.Parse throw.
			if( nameColor != string.Empty )
			{
				if( nameColor.Length == 6 )
				{
					float col_r = int.Parse( nameColor.Substring( 0, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255f;
					float col_g = int.Parse( nameColor.Substring( 2, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255f;
					float col_b = int.Parse( nameColor.Substring( 4, 2 ), System.Globalization.NumberStyles.HexNumber ) / 255f;
					MonoSingleton<StoryEngine>.Instance.storyMain.windowNameUISprite.color = new Color( col_r, col_g, col_b, 1.0f );
				}
			}
		}
		else if( m_textStatus == TextStatus.Monologue )
		{
			m_label.fontSize = 24;
		}

		// When mArg7 is not empty it overrides either default size, and it must parse as an
		// integer.
		if( m_scenarioData.mArg7 != string.Empty )
		{
			m_label.fontSize = int.Parse( m_scenarioData.mArg7 );
		}
	}
	
	private void updateSendChar()
	{
		// Setting the counter to the end lets the check below finish the page in this same frame.
		if( isTextSkip )  {
			m_isTouch = false;

			MonoSingleton<StoryEngine>.Instance.historyManager.SetHistorySkipFlag( false );

			m_currentTextLength = m_windowText.Length;
			m_label.text = m_windowText;
		}
		else {
			// A speed option of exactly 100 takes a separate branch that writes the whole text at
			// once instead of appending characters.
			if ( m_speed == 100f ) {
				m_waitingSec += m_deltaTime;
				
				if( WaitEndSec + 1.0 >= m_waitingSec ) {
					m_waitingSec = 0;
					m_label.text = m_windowText;
					m_currentTextLength = m_windowText.Length;
				}
			}
			else {
				// At most one character or tag group is appended per frame. With speed 5 at 60
				// fps, each frame adds 5/60 ≈ 0.083, so a character appears every 6 frames.
				m_waitingSec += ( m_deltaTime * m_speed );
				
				if( WaitEndSec <= m_waitingSec ) {
					m_waitingSec = 0;
					m_label.text += getText( m_windowText );
				}
			}
		}
		
		// Reached either by typing the last character or by one of the whole-text branches above.
		if( m_currentTextLength >= m_currentTextLengthMax )
		{
			if( m_textStatus == TextStatus.Text )
			{
				MonoSingleton<StoryEngine>.Instance.storyMain.windowChgtxt.SetActive( true );
			}
		
			updateSendCharEnd();
		}
	}

	private void updateSendCharEnd()
	{
		if( m_textStatus == TextStatus.Text )
		{
			MonoSingleton<StoryEngine>.Instance.storyMain.windowChgtxt.SetActive( true );
		}
		
		// Monologue pages wait for input here in both modes; in auto mode updateWaitInput advances
		// them on the next frame.
		if( m_textStatus == TextStatus.Monologue )
		{
			if( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto )
			{
				m_pageStatus = PageStatus.WaitInput;
			} else {
				m_pageStatus = PageStatus.WaitInput;
			}	
		}
		else if( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto ) 
		{
			// Normal text in auto mode skips the wait and goes straight to the next command.
			m_pageStatus = PageStatus.NextCommand;
		}
		else
		{
			m_pageStatus = PageStatus.WaitInput;
		}
	}
	
	private void updateWaitInput()
	{
		// Checked every frame, so turning auto on while a page is waiting advances it.
		if( MonoSingleton<StoryEngine>.Instance.scenarioPlayer.isAuto )
		{
			m_pageStatus = PageStatus.NextCommand;
		}
	}
	
	/// <summary>
	/// Ends the page: Update stops stepping it, and a normal text window hides its next-page
	/// indicator.
	/// </summary>
	private void updateNextCommand()
	{
		m_pageStatus = PageStatus.None;
		
		if( m_textStatus == TextStatus.Text )
		{
			MonoSingleton<StoryEngine>.Instance.storyMain.windowChgtxt.SetActive( false );
		}
	}

	/// <summary>
	/// Stops the current page without hiding the indicator that updateNextCommand would hide.
	/// </summary>
	public void SetPageStatusNone()
	{
		m_pageStatus = PageStatus.None;
	}
	
	/// <summary>
	/// Advances the counter by one and returns that character, or an empty string past the end; a [
	/// starts a tag handled by getTextTag.
	/// </summary>
	private string getText( string text_ )
	{
		string str = string.Empty;
		m_currentTextLength++;
		
		if( text_.Length >= m_currentTextLength )
		{
			str = text_.Substring( m_currentTextLength - 1 , 1 );
		}
		
		if( str == "[" )
		{
			str = getTextTag( text_ );
		}
		
		return str;
	}
	
	/// <summary>
	/// Copies a whole [..] tag plus the character after it. For [323232]Hi[-] at counter 1, ] is at
	/// offset 7, so the tag is [323232], the counter moves to 8, and the recursive getText adds H,
	/// giving [323232]H. If ] is missing or directly follows [, only the recursive character is
	/// returned.
	/// </summary>
	private string getTextTag( string text_ )
	{
		string str = string.Empty;
		int nextIndex = text_.Substring( m_currentTextLength - 1 ).IndexOf( "]" );
		
		if( nextIndex > 0 )
		{
			str = text_.Substring( m_currentTextLength - 1 ).Substring( 0, nextIndex + 1 );
			m_currentTextLength += nextIndex;
		}
		
		str += getText( text_ );

		return str;
	}
}
