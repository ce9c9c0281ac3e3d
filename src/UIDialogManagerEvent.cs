/*
 * Static entry points for dialogs used in events. Each passes its arguments unchanged to a
 * UIDialogManagerBase helper with the same name in lower camel case and returns the dialog that
 * helper builds. Every method takes the App.UI and a tag name.
 */
using System;
using Dialog = UIDialog;
/// <summary>
/// ダイアログの生成を行います。
/// </summary>
public class UIDialogManagerEvent : UIDialogManagerBase
{
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
public UIDialogManagerEvent ()
{
}
	/// <summary>
	/// eventで使用するダイアログです。
	/// </summary>
	public static UIDialogSimple CreateGetEventPt ( long getNum , long? bonusPoint , long beforNum , long afterNum , System . Action outFinishDel , App.UI ui , string tagName )
	{
		// bonusPoint is nullable and goes through as is, along with the counts before and after.
		return createGetEventPt ( getNum , bonusPoint , beforNum , afterNum , outFinishDel , ui , tagName ) ;
	}
	/// <summary>
	/// ガチャイベント用の報酬結果画面の獲得画面
	/// </summary>
	public static UIDialogEventPtReward CreateGetRewardEventPt ( string title , System . Action outFinishDel , App.UI ui , string tagName )
	{
		return createGetRewardEventPt ( title , outFinishDel , ui , tagName ) ;
	}
	/// <summary>
	/// 報酬リスト
	/// </summary>
	public static UIDialogRewardList CreateGetEventRewardList ( int eventID , System . Action outFinishDel , App.UI ui , string tagName )
	{
		// Forwards to createGetRewardList, whose name drops the word Event.
		return createGetRewardList( eventID , outFinishDel , ui , tagName ) ;
	}
	/// <summary>
	/// リザルト画面
	/// </summary>
	public static UIDialogResult_Petit CreateDialogResult_Petit(App.UI ui, string tagName)
	{
		return createDialogResult_Petit ( ui , tagName ) ;
	}
	/// <summary>
	/// CO報酬ステータス
	/// </summary>
	public static UIDialogRewardStatus CreateDialogRewardStatus( App.UI ui , string tagName )
	{
		return createDialogRewardStatus ( ui , tagName ) ;
	}
}
