using UCardObject = Comm.Core.Api.GenericObjects.User.UCard.UCardObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer : MessagePackSerializer<UCardObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "card_exp", "card_id", "card_level", "card_no", "favorite_flag", "specialtraining", "star_exp", "star_level" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<uint> _serializer1;
		private MessagePackSerializer<int> _serializer2;
		private MessagePackSerializer<long> _serializer3;

		public Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<uint>(null);
			_serializer2 = context.GetSerializer<int>(null);
			_serializer3 = context.GetSerializer<long>(null);
		}

		protected override void PackToCore(Packer packer, UCardObject objectTree)
		{
			packer.PackMapHeader(8);
			_serializer0.PackTo(packer, "card_exp");
			_serializer1.PackTo(packer, objectTree.card_exp);
			_serializer0.PackTo(packer, "card_id");
			_serializer2.PackTo(packer, objectTree.card_id);
			_serializer0.PackTo(packer, "card_level");
			_serializer2.PackTo(packer, objectTree.card_level);
			_serializer0.PackTo(packer, "card_no");
			_serializer3.PackTo(packer, objectTree.card_no);
			_serializer0.PackTo(packer, "favorite_flag");
			_serializer2.PackTo(packer, objectTree.favorite_flag);
			_serializer0.PackTo(packer, "specialtraining");
			_serializer2.PackTo(packer, objectTree.specialtraining);
			_serializer0.PackTo(packer, "star_exp");
			_serializer2.PackTo(packer, objectTree.star_exp);
			_serializer0.PackTo(packer, "star_level");
			_serializer2.PackTo(packer, objectTree.star_level);
		}

		protected override UCardObject UnpackFromCore(Unpacker unpacker)
		{
			UCardObject result = new UCardObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCardObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "card_exp":
					uint? v0 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(UCardObject), "UInt32 card_exp");
					if (v0.HasValue)
					{
						result.card_exp = v0.Value;
					}
					break;
				case "card_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 card_id");
					if (v1.HasValue)
					{
						result.card_id = v1.Value;
					}
					break;
				case "card_level":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 card_level");
					if (v2.HasValue)
					{
						result.card_level = v2.Value;
					}
					break;
				case "card_no":
					long? v3 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(UCardObject), "Int64 card_no");
					if (v3.HasValue)
					{
						result.card_no = v3.Value;
					}
					break;
				case "favorite_flag":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 favorite_flag");
					if (v4.HasValue)
					{
						result.favorite_flag = v4.Value;
					}
					break;
				case "specialtraining":
					int? v5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 specialtraining");
					if (v5.HasValue)
					{
						result.specialtraining = v5.Value;
					}
					break;
				case "star_exp":
					int? v6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 star_exp");
					if (v6.HasValue)
					{
						result.star_exp = v6.Value;
					}
					break;
				case "star_level":
					int? v7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardObject), "Int32 star_level");
					if (v7.HasValue)
					{
						result.star_level = v7.Value;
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
