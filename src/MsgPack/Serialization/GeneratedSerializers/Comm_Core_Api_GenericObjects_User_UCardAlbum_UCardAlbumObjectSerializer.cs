using UCardAlbumObject = Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer : MessagePackSerializer<UCardAlbumObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "card_id", "get_type", "new_flag" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UCardAlbumObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "card_id");
			_serializer1.PackTo(packer, objectTree.card_id);
			_serializer0.PackTo(packer, "get_type");
			_serializer1.PackTo(packer, objectTree.get_type);
			_serializer0.PackTo(packer, "new_flag");
			_serializer1.PackTo(packer, objectTree.new_flag);
		}

		protected override UCardAlbumObject UnpackFromCore(Unpacker unpacker)
		{
			UCardAlbumObject result = new UCardAlbumObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCardAlbumObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "card_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardAlbumObject), "Int32 card_id");
					if (v0.HasValue)
					{
						result.card_id = v0.Value;
					}
					break;
				case "get_type":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardAlbumObject), "Int32 get_type");
					if (v1.HasValue)
					{
						result.get_type = v1.Value;
					}
					break;
				case "new_flag":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardAlbumObject), "Int32 new_flag");
					if (v2.HasValue)
					{
						result.new_flag = v2.Value;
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
