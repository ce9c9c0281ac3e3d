using UTaskWeeklyObject = Comm.Core.Api.GenericObjects.User.UTaskWeekly.UTaskWeeklyObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer : MessagePackSerializer<UTaskWeeklyObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "clear_count", "clear_flag", "receipt_flag", "task_weekly_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UTaskWeekly_UTaskWeeklyObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UTaskWeeklyObject objectTree)
		{
			packer.PackMapHeader(4);
			_serializer0.PackTo(packer, "clear_count");
			_serializer1.PackTo(packer, objectTree.clear_count);
			_serializer0.PackTo(packer, "clear_flag");
			_serializer1.PackTo(packer, objectTree.clear_flag);
			_serializer0.PackTo(packer, "receipt_flag");
			_serializer1.PackTo(packer, objectTree.receipt_flag);
			_serializer0.PackTo(packer, "task_weekly_id");
			_serializer1.PackTo(packer, objectTree.task_weekly_id);
		}

		protected override UTaskWeeklyObject UnpackFromCore(Unpacker unpacker)
		{
			UTaskWeeklyObject result = new UTaskWeeklyObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UTaskWeeklyObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "clear_count":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTaskWeeklyObject), "Int32 clear_count");
					if (v0.HasValue)
					{
						result.clear_count = v0.Value;
					}
					break;
				case "clear_flag":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTaskWeeklyObject), "Int32 clear_flag");
					if (v1.HasValue)
					{
						result.clear_flag = v1.Value;
					}
					break;
				case "receipt_flag":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTaskWeeklyObject), "Int32 receipt_flag");
					if (v2.HasValue)
					{
						result.receipt_flag = v2.Value;
					}
					break;
				case "task_weekly_id":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UTaskWeeklyObject), "Int32 task_weekly_id");
					if (v3.HasValue)
					{
						result.task_weekly_id = v3.Value;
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
