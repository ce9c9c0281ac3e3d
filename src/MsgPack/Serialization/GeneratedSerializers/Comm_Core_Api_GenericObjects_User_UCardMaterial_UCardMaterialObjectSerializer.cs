using UCardMaterialObject = Comm.Core.Api.GenericObjects.User.UCardMaterial.UCardMaterialObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer : MessagePackSerializer<UCardMaterialObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "card_id", "num" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UCardMaterial_UCardMaterialObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UCardMaterialObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "card_id");
			_serializer1.PackTo(packer, objectTree.card_id);
			_serializer0.PackTo(packer, "num");
			_serializer1.PackTo(packer, objectTree.num);
		}

		protected override UCardMaterialObject UnpackFromCore(Unpacker unpacker)
		{
			UCardMaterialObject result = new UCardMaterialObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCardMaterialObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "card_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardMaterialObject), "Int32 card_id");
					if (v0.HasValue)
					{
						result.card_id = v0.Value;
					}
					break;
				case "num":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardMaterialObject), "Int32 num");
					if (v1.HasValue)
					{
						result.num = v1.Value;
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
