using MsgPack.Serialization;

namespace Comm.Core.Api.GenericObjects.Others
{
    namespace ItemEventInfoRoot
    {
		/// <summary>
		/// reward_infos holds comma-separated entries, each item_type:item_id:count, for example
		/// "1:100:5,2:7:1".
		/// </summary>
		public class ItemEventInfoRootObject
		{
			/// <summary>
			/// メッセージ内容 
			/// </summary>
			public string message_info { get; set; }
			/// <summary>
			/// アイテム （複数指定可能、区切りはカンマ） （形式：item_type:item_id:count..） 
			/// </summary>
			public string reward_infos { get; set; }
		}
    }
}
