using Comm.Api;
using System;
using UnityEngine;

public static class SysRequest
{
	public const string DUMMY_STRING = "DUMMY";
	public const int DUMMY_INT = 1;
	public const string DUMMY_BIRTHDAY = "1900-01-01";
	public static readonly System.DateTime DUMMY_DATE = System.DateTime.Today;

	/// <summary>
	/// ログを出力する
	/// </summary>
	/// <param name="msg">ログ</param>
	[System.Diagnostics.Conditional( "USE_LOG" )]
	public static void Log( string msg )
	{
#if USE_LOG
		App.Log(	"<color=lime><b>[SysRequest] "
						+ "</b></color>"
						+ msg	);
#endif
	}

	public static void Request( Comm.Api.enApiType apiType, System.Action<Comm.Api.enStatusCode> responseDel, object requestBody = null )
	{
		if( AppConnecting.IsOn ){
			App.Assert( "通信中に通信リクエストを行いました." );
			AppConnecting.Off();
		}
		
		requestAction(apiType, requestBody);
		
		AppConnecting.On();
		Comm.ApiCommManager.Instance.Request( apiType, delegate( Comm.ApiCommManagerBase.Result result ){
			
			// 必ずレスポンスに記述されたデータは保存してください
			response_result_setup( result.StatusCode );
			
			AppConnecting.Off();
			
			switch( result.StatusCode ){
				// はい OK
				case Comm.Api.enStatusCode.OK:
					{
						// もし、通常レスポンスの場合なら、レスポンスイベントを呼ぶ
						responseOK(apiType);
						// レスポンスのデリゲートへ渡す.
						responseDel( result.StatusCode );
					}
					break;
				// いいえ NO
				case Comm.Api.enStatusCode.PhysicalError:
				case Comm.Api.enStatusCode.PhysicalError_RequestAborted:
				case Comm.Api.enStatusCode.PhysicalError_ConnectionTimedOut:
				case Comm.Api.enStatusCode.PhysicalError_RequestProcessingTimedOut:
				case Comm.Api.enStatusCode.PhysicalError_RequestAbortedForced:
				case Comm.Api.enStatusCode.CanNotConnectNetwork:
					{
						// 再接続ダイアログを出して
						DialogNetworkError.OpenRetry( result.StatusCode, delegate(){

							// 再接続します.
							AppConnecting.On();
							result.Retry( true );
						} );
					}
					break;
				case Comm.Api.enStatusCode.PhysicalError_RequestProcessingSuccessButError:
				case Comm.Api.enStatusCode.PhysicalError_UnexpectedError:
				case Comm.Api.enStatusCode.PhysicalError_RequestIdDifferenceSmall:
				case Comm.Api.enStatusCode.ChangeAppleJudgeEnv:
				case Comm.Api.enStatusCode.SuspendedAccount:
				case Comm.Api.enStatusCode.RequiredNewestVersion:
				case Comm.Api.enStatusCode.Forbidden:
				case Comm.Api.enStatusCode.NotFound:
				case Comm.Api.enStatusCode.GetNewRevision:
				case Comm.Api.enStatusCode.DeniedDebugUserAccess:
				case Comm.Api.enStatusCode.InvalidSignature:
				case Comm.Api.enStatusCode.DateChanged:
				case Comm.Api.enStatusCode.Unknown:
				case Comm.Api.enStatusCode.InternalServerError:
				case Comm.Api.enStatusCode.GatewayTimeout:
				case Comm.Api.enStatusCode.ServiceUnavailable:
				case Comm.Api.enStatusCode.ClientParseError:
					{
						// トップに完全に戻します.
						DialogNetworkError.OpenTop( result.StatusCode );
					}
					break;
				// その他..
				default:
					// そのままデリゲートへ結果を返します.
					responseDel( result.StatusCode );
					break;
			}
		}, requestBody );
	}
	
	// エラーサポートしない通信です. ジオフェンス、position_info専用です.
	public static void RequestNoErrorSupport( Comm.Api.enApiType apiType, System.Action<Comm.Api.enStatusCode> responseDel, object requestBody = null )
	{
		if( AppConnecting.IsOn ){
			App.Assert( "通信中に通信リクエストを行いました." );
			AppConnecting.Off();
		}
		
		AppConnecting.On();
		Comm.ApiCommManager.Instance.Request( apiType, delegate( Comm.ApiCommManagerBase.Result result ){
			
			AppConnecting.Off();
			
			switch( result.StatusCode ){
				// はい OK
				case Comm.Api.enStatusCode.OK:
					{
						responseDel( result.StatusCode );
					}
					break;
				default:
					{
						responseDel( result.StatusCode );
					}
					break;
			}
		}, requestBody );
	}
	
	
	public static string DateToString( System.DateTime date )
	{
		// 記録
		return date.ToString().Replace( "/", "-" );
	}
	
	public static System.DateTime StringToDate( string date )
	{
		// 記録
		return System.DateTime.Parse( date.Replace( "-", "/" ) );
	}
	
	public static System.DateTime LastRequestDate()
	{
		string date = Comm.ApiCommManager.Instance.DataStoreReader.LatestExecuteDate;
		// 記録
		System.DateTime Date = StringToDate( date );
		
		return Date;
	}
	
	public static bool IsLoginBonus{
		get{
			if( Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage != null ){
				Comm.Core.Api.Mypage.Mypage.Response.Main body
					= Comm.ApiCommManager.Instance.DataStoreReader.MypageMypage.body;
				bool rookie = (
					body.u_loginbonus_rookie != null
						&& body.u_loginbonus_rookie.login_count != null
				);
				bool has = (
					body.u_loginbonus != null
						&& body.u_loginbonus.login_count != null
				);
				if( rookie || has )
					return true;
				return false;
			}
			return false;
		}
	}
	
	// request Action
	static void requestAction( Comm.Api.enApiType apiType, object requestBody = null )
	{
		if( MonoSingleton<StaticMenu>.Instance != null )
			MonoSingleton<StaticMenu>.Instance.BeforeRequest( apiType );
		if( MonoSingleton<AppUser>.Instance != null )
			MonoSingleton<AppUser>.Instance.BeforeRequest();
		if( MonoSingleton<GrowthPushManager>.Instance != null )
			MonoSingleton<GrowthPushManager>.Instance.BeforeRequest( apiType, requestBody );
		if( MonoSingleton<CardBloomManager>.Instance != null )
			MonoSingleton<CardBloomManager>.Instance.BeforeRequest();
	}
	// OKレスポンスイベント毎
	static void responseOK( Comm.Api.enApiType apiType )
	{
		if( MonoSingleton<StaticMenu>.Instance != null )
			MonoSingleton<StaticMenu>.Instance.AfterRequest( apiType );
		if( MonoSingleton<AppUser>.Instance != null )
			MonoSingleton<AppUser>.Instance.AfterRequest();
		if( MonoSingleton<GrowthPushManager>.Instance != null )
			MonoSingleton<GrowthPushManager>.Instance.AfterRequest();
		if( MonoSingleton<CardBloomManager>.Instance != null )
			MonoSingleton<CardBloomManager>.Instance.AfterRequest();
	}
	
	// 応答の結果のセットアップ
	static void response_result_setup( Comm.Api.enStatusCode statusCode )
	{
		// ステータス正常の場合には、サーバー時刻をデーターベースに保存.
		if( 0 < (int)statusCode && (int)statusCode < 900 )
		{
			if( MonoSingleton<AppUser>.Instance != null)
				MonoSingleton<AppUser>.Instance.SaveServerTime( Comm.ApiCommManager.Instance.DataStoreReader.LatestExecuteDate );
		}
		
		if( statusCode == Comm.Api.enStatusCode.DateChanged ){
			
			// ゲーム内で日付が変更したこと判定した処理は以下に書く
			onDateChangeChack();
		}
		
		if( statusCode == Comm.Api.enStatusCode.RequiredPlayerInfo ){
			
			AppUser.SuccessHandover();
		}
		
	}
	
	static void onDateChangeChack(){
		// ここで消去したデータは Mypage.Mypage.mycall_list
		// ここの値を消去することで、メタフォーを消す処理を行う
		AppGlobalManager.SetInt( "Mypage_Notification_Key", 0 );
	}
}
