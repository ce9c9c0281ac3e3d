/*
 * Tracks a three-state page flag for story text: a touch while waiting for input moves it to
 * next-command, and IsWaitInputCommand returns 0 only in that state.
 */
using UnityEngine;

public class StoryInputManager : MonoBehaviour
{
	public bool _touchFlag;

	PageStatus _pageStatus = PageStatus._kWaitInput;
	PageStatus pageStatus {
		get { return _pageStatus; }
		set { _pageStatus = value; }
	}
	public void setStatusWait(){
		_pageStatus = PageStatus._kWaitInput;
	}
	public void setStatusNone(){
		_pageStatus = PageStatus._kNone;
	}
	public void setStatusNext(){
		_pageStatus = PageStatus._kNextCommand;
	}

	public sbyte IsWaitInputCommand(){
		switch (pageStatus) {
		case PageStatus._kWaitInput:
		case PageStatus._kNone:
		default:
			return 1;
		case PageStatus._kNextCommand:
			return 0;
		}
	}
	/// <summary>
	/// Touches in any other state are ignored, so repeated taps cannot advance past one command.
	/// </summary>
	public void StoryInputTouch(){
		if (_pageStatus == PageStatus._kWaitInput) {
			_pageStatus = PageStatus._kNextCommand;
		}
	}
	
	enum PageStatus
	{
		_kNone,	// 処理無し
		_kWaitInput,	// 入力待ち
		_kNextCommand,	// 次のコマンドをロード
	};
}
