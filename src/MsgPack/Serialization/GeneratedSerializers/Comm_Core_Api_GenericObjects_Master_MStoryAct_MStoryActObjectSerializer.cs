using MStoryActObject = Comm.Core.Api.GenericObjects.Master.MStoryAct.MStoryActObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Master_MStoryAct_MStoryActObjectSerializer : MessagePackSerializer<MStoryActObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "act_id", "section_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_Master_MStoryAct_MStoryActObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, MStoryActObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "act_id");
			_serializer1.PackTo(packer, objectTree.act_id);
			_serializer0.PackTo(packer, "section_id");
			_serializer1.PackTo(packer, objectTree.section_id);
		}

		protected override MStoryActObject UnpackFromCore(Unpacker unpacker)
		{
			MStoryActObject result = new MStoryActObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(MStoryActObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "act_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MStoryActObject), "Int32 act_id");
					if (v0.HasValue)
					{
						result.act_id = v0.Value;
					}
					break;
				case "section_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MStoryActObject), "Int32 section_id");
					if (v1.HasValue)
					{
						result.section_id = v1.Value;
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
