/*
 * Response shape: Main holds an array of box history objects, and Root carries it as body with the
 * common status and error envelope.
 */
namespace Comm.Core.Api.Box.History.Response
{
	public class Main
	{
		public Main()
		{}

		/// <summary>
		/// Reference-typed, so it stays null until a deserializer or caller assigns it.
		/// </summary>
		public Core.Api.GenericObjects.User.UBoxHistory.UBoxHistoryObject[] u_box_history { get; set; }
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

		public Main body { get; set; }
	}
}
