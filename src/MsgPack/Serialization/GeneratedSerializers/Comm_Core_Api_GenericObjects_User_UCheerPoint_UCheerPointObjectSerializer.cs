using UCheerPointObject = Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer : MessagePackSerializer<UCheerPointObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "cheer_point", "event_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<long> _serializer1;
		private MessagePackSerializer<int> _serializer2;

		public Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<long>(null);
			_serializer2 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UCheerPointObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "cheer_point");
			_serializer1.PackTo(packer, objectTree.cheer_point);
			_serializer0.PackTo(packer, "event_id");
			_serializer2.PackTo(packer, objectTree.event_id);
		}

		protected override UCheerPointObject UnpackFromCore(Unpacker unpacker)
		{
			UCheerPointObject result = new UCheerPointObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCheerPointObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "cheer_point":
					long? v0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(UCheerPointObject), "Int64 cheer_point");
					if (v0.HasValue)
					{
						result.cheer_point = v0.Value;
					}
					break;
				case "event_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCheerPointObject), "Int32 event_id");
					if (v1.HasValue)
					{
						result.event_id = v1.Value;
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
