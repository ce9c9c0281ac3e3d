/*
 * Response shape for this call: Root wraps the common status fields and a body, and Main carries
 * item save info.
 */
namespace Comm.Core.Api.Announce.Down.Response
{
	public class Main
	{
		public Main()
		{}

		public Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info { get; set; }
	}

	public class Root
	{
		public Root()
		{}
		/// 
		/// 
		/// int		ステータスコード
		/// 
		public int status_code { get; set; }

		/// 
		/// 
		/// string		ステータスメッセージ
		/// 
		public string reason_phrase { get; set; }

		/// 
		/// 
		/// string		サーバの処理日時
		/// 
		public string execute_date { get; set; }

		/// 
		/// 
		/// string		ダイアログメッセージ
		/// 
		public string dialog_message { get; set; }

		/// 
		/// 
		/// string		エラー発出したファイル名
		/// 
		public string exception_file { get; set; }

		/// 
		/// 
		/// int		エラー発出した行番号
		/// 
		public int exception_line { get; set; }

		/// 
		/// 
		/// mixed		エラーメッセージ
		/// 
		public string error_message { get; set; }

		/// <summary>
		/// The same seven envelope properties appear on each Root shown here; only the type of body
		/// differs.
		/// </summary>
		public Main body { get; set; }
	}
}
