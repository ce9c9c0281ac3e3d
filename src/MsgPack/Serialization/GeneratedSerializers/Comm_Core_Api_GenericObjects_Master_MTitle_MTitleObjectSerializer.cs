using MTitleObject = Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Master_MTitle_MTitleObjectSerializer : MessagePackSerializer<MTitleObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "get_explanation_id", "reward", "title_id", "title_name_id", "title_type" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;

		public Comm_Core_Api_GenericObjects_Master_MTitle_MTitleObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
			_serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(null);
		}

		protected override void PackToCore(Packer packer, MTitleObject objectTree)
		{
			packer.PackMapHeader(5);
			_serializer0.PackTo(packer, "get_explanation_id");
			_serializer1.PackTo(packer, objectTree.get_explanation_id);
			_serializer0.PackTo(packer, "reward");
			_serializer2.PackTo(packer, objectTree.reward);
			_serializer0.PackTo(packer, "title_id");
			_serializer1.PackTo(packer, objectTree.title_id);
			_serializer0.PackTo(packer, "title_name_id");
			_serializer1.PackTo(packer, objectTree.title_name_id);
			_serializer0.PackTo(packer, "title_type");
			_serializer1.PackTo(packer, objectTree.title_type);
		}

		protected override MTitleObject UnpackFromCore(Unpacker unpacker)
		{
			MTitleObject result = new MTitleObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(MTitleObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "get_explanation_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTitleObject), "Int32 get_explanation_id");
					if (v0.HasValue)
					{
						result.get_explanation_id = v0.Value;
					}
					break;
				case "reward":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject v1;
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
						result.reward = v1;
					}
					break;
				case "title_id":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTitleObject), "Int32 title_id");
					if (v2.HasValue)
					{
						result.title_id = v2.Value;
					}
					break;
				case "title_name_id":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTitleObject), "Int32 title_name_id");
					if (v3.HasValue)
					{
						result.title_name_id = v3.Value;
					}
					break;
				case "title_type":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTitleObject), "Int32 title_type");
					if (v4.HasValue)
					{
						result.title_type = v4.Value;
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
