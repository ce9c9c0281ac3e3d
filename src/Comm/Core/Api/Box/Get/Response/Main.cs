/*
 * Response shape: Main holds three arrays of box item list objects plus item save info, and Root
 * carries Main as body beside the common status and error fields.
 */
namespace Comm.Core.Api.Box.Get.Response
{
	public class Main
	{
		public Main()
		{}

		/// <summary>
		/// Three arrays of the same element type; which array holds an entry is the only
		/// distinction Main itself makes.
		/// </summary>
		public Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] get_list { get; set; }
		public Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] failure_list { get; set; }
		public Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] expired_list { get; set; }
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

		public Main body { get; set; }
	}
}
