using UWorkspotObject = Comm.Core.Api.GenericObjects.User.UWorkspot.UWorkspotObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer : MessagePackSerializer<UWorkspotObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "limited_date", "new_flag", "workarea_id", "workspot_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UWorkspot_UWorkspotObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UWorkspotObject objectTree)
		{
			packer.PackMapHeader(4);
			_serializer0.PackTo(packer, "limited_date");
			_serializer0.PackTo(packer, objectTree.limited_date);
			_serializer0.PackTo(packer, "new_flag");
			_serializer1.PackTo(packer, objectTree.new_flag);
			_serializer0.PackTo(packer, "workarea_id");
			_serializer1.PackTo(packer, objectTree.workarea_id);
			_serializer0.PackTo(packer, "workspot_id");
			_serializer1.PackTo(packer, objectTree.workspot_id);
		}

		protected override UWorkspotObject UnpackFromCore(Unpacker unpacker)
		{
			UWorkspotObject result = new UWorkspotObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UWorkspotObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "limited_date":
					string v0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(UWorkspotObject), "System.String limited_date");
					if (v0 != null)
					{
						result.limited_date = v0;
					}
					break;
				case "new_flag":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UWorkspotObject), "Int32 new_flag");
					if (v1.HasValue)
					{
						result.new_flag = v1.Value;
					}
					break;
				case "workarea_id":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UWorkspotObject), "Int32 workarea_id");
					if (v2.HasValue)
					{
						result.workarea_id = v2.Value;
					}
					break;
				case "workspot_id":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UWorkspotObject), "Int32 workspot_id");
					if (v3.HasValue)
					{
						result.workspot_id = v3.Value;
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
