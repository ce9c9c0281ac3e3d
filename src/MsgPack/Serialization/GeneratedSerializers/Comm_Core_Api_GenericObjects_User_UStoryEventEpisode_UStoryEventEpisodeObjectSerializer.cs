using UStoryEventEpisodeObject = Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer : MessagePackSerializer<UStoryEventEpisodeObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "event_story_episode_id", "event_story_id", "read_flag" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UStoryEventEpisodeObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "event_story_episode_id");
			_serializer1.PackTo(packer, objectTree.event_story_episode_id);
			_serializer0.PackTo(packer, "event_story_id");
			_serializer1.PackTo(packer, objectTree.event_story_id);
			_serializer0.PackTo(packer, "read_flag");
			_serializer1.PackTo(packer, objectTree.read_flag);
		}

		protected override UStoryEventEpisodeObject UnpackFromCore(Unpacker unpacker)
		{
			UStoryEventEpisodeObject result = new UStoryEventEpisodeObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UStoryEventEpisodeObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "event_story_episode_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEventEpisodeObject), "Int32 event_story_episode_id");
					if (v0.HasValue)
					{
						result.event_story_episode_id = v0.Value;
					}
					break;
				case "event_story_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEventEpisodeObject), "Int32 event_story_id");
					if (v1.HasValue)
					{
						result.event_story_id = v1.Value;
					}
					break;
				case "read_flag":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryEventEpisodeObject), "Int32 read_flag");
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
