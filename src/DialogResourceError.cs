/*
 * Manages one LoadingRequestDialogError for resource-loading failures, in the same shape as the
 * network dialog. Most Open helpers come in two overloads. One passes a caller-given title and
 * text straight through. The other takes an AppResource.ErrorType, uses the common Error string
 * from getTitleText as the title, and takes the body from SysString.GetErrorResource. Create must
 * run before IsActive or any helper, since they all read the stored dialog through Instance, and
 * Delete only clears that reference.
 */
using System;
using Dialog = UIDialog;
using Button = LoadingRequestDialogError.ButtonType;

/// <summary>
/// リソースエラー用ダイアログ
/// </summary>
public class DialogResourceError : MonoSingleton< DialogResourceError >
{
		/// <summary>
		/// 実体
		/// </summary>
		private LoadingRequestDialogError m_dialog ;

		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
public DialogResourceError()
{
}
	/// <summary>
	/// アクティブなダイアログがあるかどうか
	/// </summary>
	public static bool IsActive
	{
		get
		{
			// Throws if Create has not run, because the stored dialog would still be null.
			return	Instance . m_dialog . IsActive ;
		}
	}
	/// <summary>
	/// ダイアログを作ります。
	/// </summary>
	public void Create( string tagName )
	{
		m_dialog = LoadingRequestDialogError . Create ( ) ;
		// Renames the dialog's GameObject, so it appears as DialogResourceError in the scene
		// hierarchy.
		m_dialog . Dialog . gameObject . name = "DialogResourceError" ;
	}
	/// <summary>
	/// ダイアログを消します。
	/// </summary>
	public void Delete( )
	{
		m_dialog	= null ;
	}
	/// <summary>
	/// デフォルトのタイトルを返します。
	/// </summary>
	public static string getTitleText()
	{
		// Every error-type overload uses this single title, whatever the error type is.
		return SysString. GetCommon ( FixedStringAppStringCmn.ID.Error );
	}
	/// <summary>
	/// テキストを返します。
	/// </summary>
	public static string GetErrorText( AppResource.ErrorType type_ )
	{
		return	SysString . GetErrorResource ( type_ ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenClose( string title , string text , Action del = null )
	{
		// Title and text go to the dialog unchanged, so the caller can show any message.
		Instance . m_dialog . OpenClose ( title , text , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenClose( AppResource.ErrorType type_ , Action del = null )
	{
		// Pairs the common title with the text for the given type.
		Instance . m_dialog . OpenClose ( getTitleText() , GetErrorText ( type_ ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetry( string title , string text , Action del )
	{
		Instance . m_dialog . OpenRetry ( title , text , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetry ( AppResource.ErrorType type_ , Action del )
	{
		Instance . m_dialog . OpenRetry ( getTitleText() , GetErrorText ( type_ ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetryTop ( string title , string text , Action del )
	{
		Instance . m_dialog . OpenRetryTop ( title , text , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetryTop ( AppResource.ErrorType type_ , Action retryDel , Action topDel )
	{
		// This error-type overload takes two callbacks, one for retry and one for top. The string
		// overload above passes only one.
		Instance . m_dialog . OpenRetryTop ( getTitleText() , GetErrorText ( type_ ) , retryDel , topDel ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenTop( string title , string text )
	{
		Instance . m_dialog . OpenTop ( title , text ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenTop ( AppResource.ErrorType type_ )
	{
		// Shows a dialog with no callback at all.
		Instance . m_dialog . OpenTop ( getTitleText(), GetErrorText ( type_ ) ) ;
	}
}
