using ItemEventInfoRootObject = Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer : MessagePackSerializer<ItemEventInfoRootObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "item_event_info", "over_flag" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[]> _serializer1;
		private MessagePackSerializer<int> _serializer2;

		public Comm_Core_Api_GenericObjects_Others_ItemEventInfoRoot_ItemEventInfoRootObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[]>(null);
			_serializer2 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, ItemEventInfoRootObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "item_event_info");
			_serializer1.PackTo(packer, objectTree.item_event_info);
			_serializer0.PackTo(packer, "over_flag");
			_serializer2.PackTo(packer, objectTree.over_flag);
		}

		protected override ItemEventInfoRootObject UnpackFromCore(Unpacker unpacker)
		{
			ItemEventInfoRootObject result = new ItemEventInfoRootObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(ItemEventInfoRootObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "item_event_info":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfo.ItemEventInfoObject[] v0;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v0 = _serializer1.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v0 = _serializer1.UnpackFrom(subtree);
						}
					}
					if (v0 != null)
					{
						result.item_event_info = v0;
					}
					break;
				case "over_flag":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ItemEventInfoRootObject), "Int32 over_flag");
					if (v1.HasValue)
					{
						result.over_flag = v1.Value;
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
