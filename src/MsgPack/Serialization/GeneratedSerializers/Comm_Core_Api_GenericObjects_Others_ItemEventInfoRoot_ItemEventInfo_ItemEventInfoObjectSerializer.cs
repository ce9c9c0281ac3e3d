using ItemEventInfoObject = Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer : MessagePackSerializer<ItemEventInfoObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "min_event_point", "new_flag", "num", "option_id", "option2_id", "type" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;
		private MessagePackSerializer<int?> _serializer2;

		public Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfo_ItemEventInfoObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
			_serializer2 = context.GetSerializer<int?>(null);
		}

		protected override void PackToCore(Packer packer, ItemEventInfoObject objectTree)
		{
			packer.PackMapHeader(6);
			_serializer0.PackTo(packer, "min_event_point");
			_serializer1.PackTo(packer, objectTree.min_event_point);
			_serializer0.PackTo(packer, "new_flag");
			_serializer1.PackTo(packer, objectTree.new_flag);
			_serializer0.PackTo(packer, "num");
			_serializer1.PackTo(packer, objectTree.num);
			_serializer0.PackTo(packer, "option_id");
			_serializer2.PackTo(packer, objectTree.option_id);
			_serializer0.PackTo(packer, "option2_id");
			_serializer1.PackTo(packer, objectTree.option2_id);
			_serializer0.PackTo(packer, "type");
			_serializer1.PackTo(packer, objectTree.type);
		}

		protected override ItemEventInfoObject UnpackFromCore(Unpacker unpacker)
		{
			ItemEventInfoObject result = new ItemEventInfoObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(ItemEventInfoObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "min_event_point":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "Int32 min_event_point");
					if (v0.HasValue)
					{
						result.min_event_point = v0.Value;
					}
					break;
				case "new_flag":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "Int32 new_flag");
					if (v1.HasValue)
					{
						result.new_flag = v1.Value;
					}
					break;
				case "num":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "Int32 num");
					if (v2.HasValue)
					{
						result.num = v2.Value;
					}
					break;
				case "option_id":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "System.Nullable`1[System.Int32] option_id");
					if (v3.HasValue)
					{
						result.option_id = v3.Value;
					}
					break;
				case "option2_id":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "Int32 option2_id");
					if (v4.HasValue)
					{
						result.option2_id = v4.Value;
					}
					break;
				case "type":
					int? v5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoObject), "Int32 type");
					if (v5.HasValue)
					{
						result.type = v5.Value;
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
