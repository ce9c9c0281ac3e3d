using MsgPack.Serialization;

namespace Comm.Core.Api.GenericObjects.Master
{
    namespace MScout
	{
		/// <summary>
		/// Property names match the wire keys, so renaming one breaks the MessagePack mapping.
		/// Nullable costs and ticket fields may arrive as nil, and callers must treat null as "not
		/// offered" rather than zero. The ticket fields pair by suffix: ticket_item_id1 is spent at
		/// ticket_consume_num1 per draw, and likewise for 2 and 3. Dates stay raw strings and are
		/// parsed elsewhere. Either bonus object may be null.
		/// </summary>
		public class MScoutObject
		{
			/// <summary>
			/// バナーURL 
			/// </summary>
			public string banner_url { get; set; }
			/// <summary>
			/// バナー詳細URL 
			/// </summary>
			public string banner_url_detail { get; set; }
			/// <summary>
			/// 連続ボーナス取得情報 
			/// </summary>
			public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonus_continuously { get; set; }
			/// <summary>
			/// スカウト初回ボーナス情報 
			/// </summary>
			public Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject bonus_once { get; set; }
			/// <summary>
			/// スカウトカード画像 
			/// </summary>
			public int[] card_resources { get; set; }
			/// <summary>
			/// 連続回し消費クリスタ 
			/// </summary>
			public int? consume_continuously { get; set; }
			/// <summary>
			/// 呼び出しの消費クリスタ 
			/// </summary>
			public int? consume_once { get; set; }
			/// <summary>
			/// 前倒し消費終了日時 
			/// </summary>
			public string early_ed_date { get; set; }
			/// <summary>
			/// 配布終了日時 
			/// </summary>
			public string ed_date { get; set; }
			/// <summary>
			/// 無料回数連続回し回数 
			/// </summary>
			public int? free_continuously_times { get; set; }
			/// <summary>
			/// プレミアム100連で消費するクリスタ 
			/// </summary>
			public int? purchase_consume { get; set; }
			/// <summary>
			/// スカウト演出文言ID 
			/// </summary>
			public int? scout_explanation_id { get; set; }
			/// <summary>
			/// マスタ管理ID 
			/// </summary>
			public int scout_id { get; set; }
			/// <summary>
			/// スカウト名文言ID 
			/// </summary>
			public int scout_name_id { get; set; }
			/// <summary>
			/// スカウト画像No 
			/// </summary>
			public int scout_resource_no { get; set; }
			/// <summary>
			/// スカウト種別 
			/// </summary>
			public int scout_type { get; set; }
			/// <summary>
			/// ソート番号 
			/// </summary>
			public int sort_no { get; set; }
			/// <summary>
			/// チケット1枚あたりの消費数 
			/// </summary>
			public int? ticket_consume_num1 { get; set; }
			/// <summary>
			/// チケット1枚あたりの消費数 
			/// </summary>
			public int? ticket_consume_num2 { get; set; }
			/// <summary>
			/// チケット1枚あたりの消費数 
			/// </summary>
			public int? ticket_consume_num3 { get; set; }
			/// <summary>
			/// 回せるチケット 
			/// </summary>
			public int? ticket_item_id1 { get; set; }
			/// <summary>
			/// 回せるチケット 
			/// </summary>
			public int? ticket_item_id2 { get; set; }
			/// <summary>
			/// 回せるチケット 
			/// </summary>
			public int? ticket_item_id3 { get; set; }
		}
    }

    namespace MSkillAdlib
	{
		/// <summary>
		/// Holds only text ids, no display strings. The non-nullable ids default to 0 when a key is
		/// absent, so 0 cannot be told apart from a missing value.
		/// </summary>
		public class MSkillAdlibObject
		{
			/// <summary>
			/// 文言ID 
			/// </summary>
			public int skill_adlib_explanation_id { get; set; }
			/// <summary>
			/// マスタ管理ID 
			/// </summary>
			public int skill_adlib_id { get; set; }
			/// <summary>
			/// 名前文言ID 
			/// </summary>
			public int skill_adlib_name_id { get; set; }
		}
    }
}
