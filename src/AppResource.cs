/*
 * Defines the error kinds reported by resource loading and routes each one to a retry dialog, a
 * plain dialog, or no dialog.
 */
using UnityEngine;

public static class AppResource
{
	public enum ErrorType
	{
		None = 0,
		Storage,			// ストレージ不足
		Write,				// 書き込みエラー
		FileNotFound,		// ファイルが見つからない
		Web,				// WEB接続
		TimeOut,			// タイムアウト
		Abort,				// 中断
		ZeroByte,			// 0バイト（サイズがおかしい）
		Hash,				// ハッシュが違う
		NoAssetBundle,		// アセットバンドルがnull
		NoObject,			// newして取得するオブジェクトがnull
	};

	public static bool IsError(ErrorType errorType)
	{
		return (errorType != ErrorType.None);
	}

	/// ダイアログ開く
	public static void OpenErrorDialog(ErrorType errorType, string path)
	{
		// Only one resource error dialog is shown at a time, so errors raised while it is open are
		// dropped.
		if (DialogResourceError.IsActive) {
			return;
		}

		var isRetry = false;
		// Hash errors freeze orders and offer no retry. Every other error except None and Abort
		// cancels the current order and opens a dialog wired to the manager's retry and freeze
		// actions.
		switch (errorType) {
			case ErrorType.None:
			case ErrorType.Abort:
				return;

			case ErrorType.Storage:
			case ErrorType.Write:
			case ErrorType.FileNotFound:
			case ErrorType.Web:
			case ErrorType.TimeOut:
			case ErrorType.ZeroByte:
			case ErrorType.NoAssetBundle:
			case ErrorType.NoObject:
                isRetry = true;
				break;

			case ErrorType.Hash:
				isRetry = false;
				break;
		}

		if (isRetry) {
			AppResourceManager.AssetManager.CancelOrder();
			DialogResourceError.OpenRetryTop(errorType, AppResourceManager.AssetManager.RetryOrder, AppResourceManager.AssetManager.FreezeOrder);
		} else {
			AppResourceManager.AssetManager.FreezeOrder();
			DialogResourceError.OpenTop(errorType);
		}
	}
}
