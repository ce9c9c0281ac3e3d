using UCardIntimacyObject = Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer : MessagePackSerializer<UCardIntimacyObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "bloom_group_id", "intimacy" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UCardIntimacyObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "bloom_group_id");
			_serializer1.PackTo(packer, objectTree.bloom_group_id);
			_serializer0.PackTo(packer, "intimacy");
			_serializer1.PackTo(packer, objectTree.intimacy);
		}

		protected override UCardIntimacyObject UnpackFromCore(Unpacker unpacker)
		{
			UCardIntimacyObject result = new UCardIntimacyObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCardIntimacyObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "bloom_group_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardIntimacyObject), "Int32 bloom_group_id");
					if (v0.HasValue)
					{
						result.bloom_group_id = v0.Value;
					}
					break;
				case "intimacy":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCardIntimacyObject), "Int32 intimacy");
					if (v1.HasValue)
					{
						result.intimacy = v1.Value;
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
