using UTitleObject = Comm.Core.Api.GenericObjects.User.UTitle.UTitleObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer : MessagePackSerializer<UTitleObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "receipt_flag", "title_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UTitle_UTitleObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UTitleObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "receipt_flag");
			_serializer1.PackTo(packer, objectTree.receipt_flag);
			_serializer0.PackTo(packer, "title_id");
			_serializer1.PackTo(packer, objectTree.title_id);
		}

		protected override UTitleObject UnpackFromCore(Unpacker unpacker)
		{
			UTitleObject result = new UTitleObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UTitleObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "receipt_flag":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTitleObject), "Int32 receipt_flag");
					if (v0.HasValue)
					{
						result.receipt_flag = v0.Value;
					}
					break;
				case "title_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTitleObject), "Int32 title_id");
					if (v1.HasValue)
					{
						result.title_id = v1.Value;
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
