using FriendListObject = Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer : MessagePackSerializer<FriendListObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "add_friend_point", "deck_favorite", "deck_performance", "flower_active_flag", "friend_in_date", "friend_request_passive_in_date", "in_date", "last_access_date", "new_flag", "player_id", "player_name", "player_rank", "public_id", "self_introduction", "title_id", "title_id_list", "title_id2" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int?> _serializer1;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]> _serializer2;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]> _serializer3;
		private MessagePackSerializer<int> _serializer4;
		private MessagePackSerializer<uint> _serializer5;
		private MessagePackSerializer<int[]> _serializer6;

		public Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int?>(null);
			_serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]>(null);
			_serializer3 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]>(null);
			_serializer4 = context.GetSerializer<int>(null);
			_serializer5 = context.GetSerializer<uint>(null);
			_serializer6 = context.GetSerializer<int[]>(null);
		}

		protected override void PackToCore(Packer packer, FriendListObject objectTree)
		{
			packer.PackMapHeader(17);
			_serializer0.PackTo(packer, "add_friend_point");
			_serializer1.PackTo(packer, objectTree.add_friend_point);
			_serializer0.PackTo(packer, "deck_favorite");
			_serializer2.PackTo(packer, objectTree.deck_favorite);
			_serializer0.PackTo(packer, "deck_performance");
			_serializer3.PackTo(packer, objectTree.deck_performance);
			_serializer0.PackTo(packer, "flower_active_flag");
			_serializer4.PackTo(packer, objectTree.flower_active_flag);
			_serializer0.PackTo(packer, "friend_in_date");
			_serializer0.PackTo(packer, objectTree.friend_in_date);
			_serializer0.PackTo(packer, "friend_request_passive_in_date");
			_serializer0.PackTo(packer, objectTree.friend_request_passive_in_date);
			_serializer0.PackTo(packer, "in_date");
			_serializer0.PackTo(packer, objectTree.in_date);
			_serializer0.PackTo(packer, "last_access_date");
			_serializer0.PackTo(packer, objectTree.last_access_date);
			_serializer0.PackTo(packer, "new_flag");
			_serializer4.PackTo(packer, objectTree.new_flag);
			_serializer0.PackTo(packer, "player_id");
			_serializer5.PackTo(packer, objectTree.player_id);
			_serializer0.PackTo(packer, "player_name");
			_serializer0.PackTo(packer, objectTree.player_name);
			_serializer0.PackTo(packer, "player_rank");
			_serializer4.PackTo(packer, objectTree.player_rank);
			_serializer0.PackTo(packer, "public_id");
			_serializer5.PackTo(packer, objectTree.public_id);
			_serializer0.PackTo(packer, "self_introduction");
			_serializer0.PackTo(packer, objectTree.self_introduction);
			_serializer0.PackTo(packer, "title_id");
			_serializer4.PackTo(packer, objectTree.title_id);
			_serializer0.PackTo(packer, "title_id_list");
			_serializer6.PackTo(packer, objectTree.title_id_list);
			_serializer0.PackTo(packer, "title_id2");
			_serializer1.PackTo(packer, objectTree.title_id2);
		}

		protected override FriendListObject UnpackFromCore(Unpacker unpacker)
		{
			FriendListObject result = new FriendListObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "add_friend_point":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "System.Nullable`1[System.Int32] add_friend_point");
					if (v0.HasValue)
					{
						result.add_friend_point = v0.Value;
					}
					break;
				case "deck_favorite":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[] v1;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v1 = _serializer2.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v1 = _serializer2.UnpackFrom(subtree);
						}
					}
					if (v1 != null)
					{
						result.deck_favorite = v1;
					}
					break;
				case "deck_performance":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[] v2;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v2 = _serializer3.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v2 = _serializer3.UnpackFrom(subtree);
						}
					}
					if (v2 != null)
					{
						result.deck_performance = v2;
					}
					break;
				case "flower_active_flag":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "Int32 flower_active_flag");
					if (v3.HasValue)
					{
						result.flower_active_flag = v3.Value;
					}
					break;
				case "friend_in_date":
					string v4 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String friend_in_date");
					if (v4 != null)
					{
						result.friend_in_date = v4;
					}
					break;
				case "friend_request_passive_in_date":
					string v5 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String friend_request_passive_in_date");
					if (v5 != null)
					{
						result.friend_request_passive_in_date = v5;
					}
					break;
				case "in_date":
					string v6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String in_date");
					if (v6 != null)
					{
						result.in_date = v6;
					}
					break;
				case "last_access_date":
					string v7 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String last_access_date");
					if (v7 != null)
					{
						result.last_access_date = v7;
					}
					break;
				case "new_flag":
					int? v8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "Int32 new_flag");
					if (v8.HasValue)
					{
						result.new_flag = v8.Value;
					}
					break;
				case "player_id":
					uint? v9 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(FriendListObject), "UInt32 player_id");
					if (v9.HasValue)
					{
						result.player_id = v9.Value;
					}
					break;
				case "player_name":
					string v10 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String player_name");
					if (v10 != null)
					{
						result.player_name = v10;
					}
					break;
				case "player_rank":
					int? v11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "Int32 player_rank");
					if (v11.HasValue)
					{
						result.player_rank = v11.Value;
					}
					break;
				case "public_id":
					uint? v12 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(FriendListObject), "UInt32 public_id");
					if (v12.HasValue)
					{
						result.public_id = v12.Value;
					}
					break;
				case "self_introduction":
					string v13 = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendListObject), "System.String self_introduction");
					if (v13 != null)
					{
						result.self_introduction = v13;
					}
					break;
				case "title_id":
					int? v14 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "Int32 title_id");
					if (v14.HasValue)
					{
						result.title_id = v14.Value;
					}
					break;
				case "title_id_list":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					int[] v15;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v15 = _serializer6.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v15 = _serializer6.UnpackFrom(subtree);
						}
					}
					if (v15 != null)
					{
						result.title_id_list = v15;
					}
					break;
				case "title_id2":
					int? v16 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendListObject), "System.Nullable`1[System.Int32] title_id2");
					if (v16.HasValue)
					{
						result.title_id2 = v16.Value;
					}
					break;
				default:
					unpacker.Skip();
					break;
				}
			}
			return result;
		}
	}
}
