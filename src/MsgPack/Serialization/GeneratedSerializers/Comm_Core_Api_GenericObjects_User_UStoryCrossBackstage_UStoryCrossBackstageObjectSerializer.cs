using UStoryCrossBackstageObject = Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer : MessagePackSerializer<UStoryCrossBackstageObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "cross_backstage_id", "cross_card1_get_flag", "cross_card2_get_flag", "read_flag" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UStoryCrossBackstageObject objectTree)
		{
			packer.PackMapHeader(4);
			_serializer0.PackTo(packer, "cross_backstage_id");
			_serializer1.PackTo(packer, objectTree.cross_backstage_id);
			_serializer0.PackTo(packer, "cross_card1_get_flag");
			_serializer1.PackTo(packer, objectTree.cross_card1_get_flag);
			_serializer0.PackTo(packer, "cross_card2_get_flag");
			_serializer1.PackTo(packer, objectTree.cross_card2_get_flag);
			_serializer0.PackTo(packer, "read_flag");
			_serializer1.PackTo(packer, objectTree.read_flag);
		}

		protected override UStoryCrossBackstageObject UnpackFromCore(Unpacker unpacker)
		{
			UStoryCrossBackstageObject result = new UStoryCrossBackstageObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UStoryCrossBackstageObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "cross_backstage_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryCrossBackstageObject), "Int32 cross_backstage_id");
					if (v0.HasValue)
					{
						result.cross_backstage_id = v0.Value;
					}
					break;
				case "cross_card1_get_flag":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryCrossBackstageObject), "Int32 cross_card1_get_flag");
					if (v1.HasValue)
					{
						result.cross_card1_get_flag = v1.Value;
					}
					break;
				case "cross_card2_get_flag":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryCrossBackstageObject), "Int32 cross_card2_get_flag");
					if (v2.HasValue)
					{
						result.cross_card2_get_flag = v2.Value;
					}
					break;
				case "read_flag":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryCrossBackstageObject), "Int32 read_flag");
					if (v3.HasValue)
					{
						result.read_flag = v3.Value;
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
