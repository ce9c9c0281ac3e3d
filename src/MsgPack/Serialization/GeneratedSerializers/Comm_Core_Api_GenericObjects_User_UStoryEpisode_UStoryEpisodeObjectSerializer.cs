using UStoryEpisodeObject = Comm.Core.Api.GenericObjects.User.UStoryEpisode.UStoryEpisodeObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer : MessagePackSerializer<UStoryEpisodeObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "act_id", "episode_id", "read_flag" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UStoryEpisode_UStoryEpisodeObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UStoryEpisodeObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "act_id");
			_serializer1.PackTo(packer, objectTree.act_id);
			_serializer0.PackTo(packer, "episode_id");
			_serializer1.PackTo(packer, objectTree.episode_id);
			_serializer0.PackTo(packer, "read_flag");
			_serializer1.PackTo(packer, objectTree.read_flag);
		}

		protected override UStoryEpisodeObject UnpackFromCore(Unpacker unpacker)
		{
			UStoryEpisodeObject result = new UStoryEpisodeObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UStoryEpisodeObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "act_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEpisodeObject), "Int32 act_id");
					if (v0.HasValue)
					{
						result.act_id = v0.Value;
					}
					break;
				case "episode_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEpisodeObject), "Int32 episode_id");
					if (v1.HasValue)
					{
						result.episode_id = v1.Value;
					}
					break;
				case "read_flag":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEpisodeObject), "Int32 read_flag");
					if (v2.HasValue)
					{
						result.read_flag = v2.Value;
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
