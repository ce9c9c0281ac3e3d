using UVoiceObject = Comm.Core.Api.GenericObjects.User.UVoice.UVoiceObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer : MessagePackSerializer<UVoiceObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "new_flag", "voice_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UVoice_UVoiceObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UVoiceObject objectTree)
		{
			packer.PackMapHeader(2);
			_serializer0.PackTo(packer, "new_flag");
			_serializer1.PackTo(packer, objectTree.new_flag);
			_serializer0.PackTo(packer, "voice_id");
			_serializer1.PackTo(packer, objectTree.voice_id);
		}

		protected override UVoiceObject UnpackFromCore(Unpacker unpacker)
		{
			UVoiceObject result = new UVoiceObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UVoiceObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "new_flag":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UVoiceObject), "Int32 new_flag");
					if (v0.HasValue)
					{
						result.new_flag = v0.Value;
					}
					break;
				case "voice_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UVoiceObject), "Int32 voice_id");
					if (v1.HasValue)
					{
						result.voice_id = v1.Value;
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
