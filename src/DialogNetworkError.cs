/*
 * Manages one LoadingRequestDialogError used for network failures. Create builds the dialog and
 * renames its GameObject. The static helpers look up a title and body text for an enStatusCode
 * through SysString, then pass both, with any callback, to the dialog's matching open method.
 * Create must run before IsActive or any helper, because they all read the stored dialog through
 * Instance.
 */
using System;
using Dialog = UIDialog;
using Button = LoadingRequestDialogError.ButtonType;
using Comm.Api;
/// <summary>
/// ネットワークエラー用ダイアログ
/// </summary>
public class DialogNetworkError : MonoSingleton< DialogNetworkError >
{
		/// <summary>
		/// 実体
		/// </summary>
		private LoadingRequestDialogError m_dialog ;
		/// <summary>
		/// 空のコンストラクタ
		/// </summary>
public DialogNetworkError()
{
}
	/// <summary>
	/// アクティブなダイアログがあるかどうか
	/// </summary>
	public static bool IsActive
	{
		get
		{
			// Reads the stored dialog directly, so it needs Create to have run and Delete not to
			// have run since.
			return	Instance . m_dialog . IsActive ;
		}
	}
	/// <summary>
	/// ダイアログを作ります。
	/// </summary>
	public void Create( string tagName )
	{
		m_dialog = LoadingRequestDialogError . Create ( ) ;
		// Renames the dialog's GameObject, so it appears as DialogNetworkError in the scene
		// hierarchy.
		m_dialog . Dialog . gameObject . name = "DialogNetworkError" ;
	}
	/// <summary>
	/// ダイアログを消します。
	/// </summary>
	public void Delete( )
	{
		// Only drops the reference. Until Create runs again, IsActive and every Open helper would
		// dereference null.
		m_dialog	= null ;
	}
	/// <summary>
	/// エラーテキストを返します。
	/// </summary>
	public static string GetErrorText( enStatusCode statusCode )
	{
		return	SysString . GetErrorNetWork ( statusCode ) ;
	}
	/// <summary>
	/// タイトルのテキストを返します。
	/// </summary>
	public static string GetTitleText( enStatusCode statusCode )
	{
		return	SysString . GetErrorNetWorkTitle ( statusCode ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenClose( enStatusCode statusCode , Action del = null )
	{
		// Title and body both come from the same status code. The callback defaults to null.
		Instance. m_dialog . OpenClose ( GetTitleText ( statusCode ) , GetErrorText ( statusCode ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetry( Action del )
	{
		// This overload fixes the code to PhysicalError, so OpenRetry(del) shows the same texts as
		// OpenRetry(enStatusCode.PhysicalError, del).
		Instance . m_dialog . OpenRetry ( GetTitleText ( enStatusCode . PhysicalError ) , GetErrorText ( enStatusCode . PhysicalError ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetry ( enStatusCode statusCode , Action del )
	{
		Instance . m_dialog . OpenRetry ( GetTitleText ( statusCode ) , GetErrorText ( statusCode ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetryTop( Action del )
	{
		// Uses the same fixed PhysicalError code as the one-argument OpenRetry.
		Instance . m_dialog . OpenRetryTop ( GetTitleText ( enStatusCode . PhysicalError ) , GetErrorText ( enStatusCode . PhysicalError ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenRetryTop ( enStatusCode statusCode , Action del )
	{
		Instance . m_dialog . OpenRetryTop ( GetTitleText ( statusCode ) , GetErrorText ( statusCode ) , del ) ;
	}
	/// <summary>
	/// ダイアログを簡易的に操作します。
	/// </summary>
	public static void OpenTop( enStatusCode statusCode )
	{
		// Unlike the other helpers, OpenTop takes no callback.
		Instance . m_dialog . OpenTop ( GetTitleText ( statusCode ) , GetErrorText ( statusCode ) ) ;
	}
}
