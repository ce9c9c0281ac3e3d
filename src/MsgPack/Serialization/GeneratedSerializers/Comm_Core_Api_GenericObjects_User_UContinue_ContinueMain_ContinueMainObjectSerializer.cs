using ContinueMainObject = Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer : MessagePackSerializer<ContinueMainObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "lesson_id", "program_id", "use_deck_no" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int?> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UContinue_ContinueMain_ContinueMainObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int?>(null);
		}

		protected override void PackToCore(Packer packer, ContinueMainObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "lesson_id");
			_serializer1.PackTo(packer, objectTree.lesson_id);
			_serializer0.PackTo(packer, "program_id");
			_serializer1.PackTo(packer, objectTree.program_id);
			_serializer0.PackTo(packer, "use_deck_no");
			_serializer1.PackTo(packer, objectTree.use_deck_no);
		}

		protected override ContinueMainObject UnpackFromCore(Unpacker unpacker)
		{
			ContinueMainObject result = new ContinueMainObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(ContinueMainObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "lesson_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ContinueMainObject), "System.Nullable`1[System.Int32] lesson_id");
					if (v0.HasValue)
					{
						result.lesson_id = v0.Value;
					}
					break;
				case "program_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ContinueMainObject), "System.Nullable`1[System.Int32] program_id");
					if (v1.HasValue)
					{
						result.program_id = v1.Value;
					}
					break;
				case "use_deck_no":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ContinueMainObject), "System.Nullable`1[System.Int32] use_deck_no");
					if (v2.HasValue)
					{
						result.use_deck_no = v2.Value;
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
