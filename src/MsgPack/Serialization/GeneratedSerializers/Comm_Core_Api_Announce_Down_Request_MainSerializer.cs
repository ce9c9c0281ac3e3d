namespace MsgPack.Serialization.GeneratedSerializers {
	using System;


	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Announce_Down_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Announce.Down.Request.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_Announce_Down_Request_MainSerializer(SerializationContext context) : 
				base(context) {
			PolymorphismSchema schema0 = default(PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			PolymorphismSchema schema1 = default(PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Announce.Down.Request.Main objectTree) {
			packer.PackMapHeader(9);
			this._serializer0.PackTo(packer, "change_item_flag");
			this._serializer1.PackTo(packer, objectTree.change_item_flag);
			this._serializer0.PackTo(packer, "event_finish_flag");
			this._serializer1.PackTo(packer, objectTree.event_finish_flag);
			this._serializer0.PackTo(packer, "event_reward_receipt_flag");
			this._serializer1.PackTo(packer, objectTree.event_reward_receipt_flag);
			this._serializer0.PackTo(packer, "rank_replace_flag");
			this._serializer1.PackTo(packer, objectTree.rank_replace_flag);
			this._serializer0.PackTo(packer, "review_tutorial_flag");
			this._serializer1.PackTo(packer, objectTree.review_tutorial_flag);
			this._serializer0.PackTo(packer, "story_open_flag");
			this._serializer1.PackTo(packer, objectTree.story_open_flag);
			this._serializer0.PackTo(packer, "task_flag");
			this._serializer1.PackTo(packer, objectTree.task_flag);
			this._serializer0.PackTo(packer, "task_rookie_flag");
			this._serializer1.PackTo(packer, objectTree.task_rookie_flag);
			this._serializer0.PackTo(packer, "title_flag");
			this._serializer1.PackTo(packer, objectTree.title_flag);
		}
		
		protected override Comm.Core.Api.Announce.Down.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Announce.Down.Request.Main result = default(Comm.Core.Api.Announce.Down.Request.Main);
			result = new Comm.Core.Api.Announce.Down.Request.Main();
			if (unpacker.IsArrayHeader) {
				int itemsCount = 0;
				int i = 0;
				itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 change_item_flag");
				}
				if (nullable0.HasValue) {
					result.change_item_flag = nullable0.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 event_finish_flag");
				}
				if (nullable1.HasValue) {
					result.event_finish_flag = nullable1.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 event_reward_receipt_flag");
				}
				if (nullable2.HasValue) {
					result.event_reward_receipt_flag = nullable2.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 rank_replace_flag");
				}
				if (nullable3.HasValue) {
					result.rank_replace_flag = nullable3.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 review_tutorial_flag");
				}
				if (nullable4.HasValue) {
					result.review_tutorial_flag = nullable4.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 story_open_flag");
				}
				if (nullable5.HasValue) {
					result.story_open_flag = nullable5.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 task_flag");
				}
				if (nullable6.HasValue) {
					result.task_flag = nullable6.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 task_rookie_flag");
				}
				if (nullable7.HasValue) {
					result.task_rookie_flag = nullable7.Value;
				}
				i = (i + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((i < itemsCount)) {
					nullable8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 title_flag");
				}
				if (nullable8.HasValue) {
					result.title_flag = nullable8.Value;
				}
				i = (i + 1);
			}
			else {
				int itemsCount = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; (i < itemsCount); i = (i + 1)) {
					string key = default(string);
					string unpackHelperParameter0;
					unpackHelperParameter0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "MemberName");
					if ((unpackHelperParameter0 != null)) {
						key = unpackHelperParameter0;
					}
					else {
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					switch (key) {
						case "title_flag":
						{
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 title_flag");
							if (nullable9.HasValue) {
								result.title_flag = nullable9.Value;
							}
							break;
						}
						case "task_rookie_flag":
						{
							System.Nullable<int> nullable10 = default(System.Nullable<int>);
							nullable10 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 task_rookie_flag");
							if (nullable10.HasValue) {
								result.task_rookie_flag = nullable10.Value;
							}
							break;
						}
						case "task_flag":
						{
							System.Nullable<int> nullable11 = default(System.Nullable<int>);
							nullable11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 task_flag");
							if (nullable11.HasValue) {
								result.task_flag = nullable11.Value;
							}
							break;
						}
						case "story_open_flag":
						{
							System.Nullable<int> nullable12 = default(System.Nullable<int>);
							nullable12 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 story_open_flag");
							if (nullable12.HasValue) {
								result.story_open_flag = nullable12.Value;
							}
							break;
						}
						case "review_tutorial_flag":
						{
							System.Nullable<int> nullable13 = default(System.Nullable<int>);
							nullable13 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 review_tutorial_flag");
							if (nullable13.HasValue) {
								result.review_tutorial_flag = nullable13.Value;
							}
							break;
						}
						case "rank_replace_flag":
						{
							System.Nullable<int> nullable14 = default(System.Nullable<int>);
							nullable14 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 rank_replace_flag");
							if (nullable14.HasValue) {
								result.rank_replace_flag = nullable14.Value;
							}
							break;
						}
						case "event_reward_receipt_flag":
						{
							System.Nullable<int> nullable15 = default(System.Nullable<int>);
							nullable15 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 event_reward_receipt_flag");
							if (nullable15.HasValue) {
								result.event_reward_receipt_flag = nullable15.Value;
							}
							break;
						}
						case "event_finish_flag":
						{
							System.Nullable<int> nullable16 = default(System.Nullable<int>);
							nullable16 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 event_finish_flag");
							if (nullable16.HasValue) {
								result.event_finish_flag = nullable16.Value;
							}
							break;
						}
						case "change_item_flag":
						{
							System.Nullable<int> nullable17 = default(System.Nullable<int>);
							nullable17 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Announce.Down.Request.Main), "Int32 change_item_flag");
							if (nullable17.HasValue) {
								result.change_item_flag = nullable17.Value;
							}
							break;
						}
						default:
						{
							unpacker.Skip();
							break;
						}
					}
				}
			}
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
