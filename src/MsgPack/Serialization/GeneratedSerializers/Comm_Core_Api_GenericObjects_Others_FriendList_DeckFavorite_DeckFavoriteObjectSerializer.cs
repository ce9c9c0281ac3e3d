using DeckFavoriteObject = Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Others_FriendList_DeckFavorite_DeckFavoriteObjectSerializer : MessagePackSerializer<DeckFavoriteObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "card_id", "card_level", "intimacy", "specialtraining", "star_level" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_Others_FriendList_DeckFavorite_DeckFavoriteObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, DeckFavoriteObject objectTree)
		{
			packer.PackMapHeader(5);
			_serializer0.PackTo(packer, "card_id");
			_serializer1.PackTo(packer, objectTree.card_id);
			_serializer0.PackTo(packer, "card_level");
			_serializer1.PackTo(packer, objectTree.card_level);
			_serializer0.PackTo(packer, "intimacy");
			_serializer1.PackTo(packer, objectTree.intimacy);
			_serializer0.PackTo(packer, "specialtraining");
			_serializer1.PackTo(packer, objectTree.specialtraining);
			_serializer0.PackTo(packer, "star_level");
			_serializer1.PackTo(packer, objectTree.star_level);
		}

		protected override DeckFavoriteObject UnpackFromCore(Unpacker unpacker)
		{
			DeckFavoriteObject result = new DeckFavoriteObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(DeckFavoriteObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "card_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(DeckFavoriteObject), "Int32 card_id");
					if (v0.HasValue)
					{
						result.card_id = v0.Value;
					}
					break;
				case "card_level":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(DeckFavoriteObject), "Int32 card_level");
					if (v1.HasValue)
					{
						result.card_level = v1.Value;
					}
					break;
				case "intimacy":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(DeckFavoriteObject), "Int32 intimacy");
					if (v2.HasValue)
					{
						result.intimacy = v2.Value;
					}
					break;
				case "specialtraining":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(DeckFavoriteObject), "Int32 specialtraining");
					if (v3.HasValue)
					{
						result.specialtraining = v3.Value;
					}
					break;
				case "star_level":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(DeckFavoriteObject), "Int32 star_level");
					if (v4.HasValue)
					{
						result.star_level = v4.Value;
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
