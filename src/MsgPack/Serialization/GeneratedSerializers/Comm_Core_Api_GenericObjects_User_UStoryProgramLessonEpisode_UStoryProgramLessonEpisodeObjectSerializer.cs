using UStoryProgramLessonEpisodeObject = Comm.Core.Api.GenericObjects.User.UStoryProgramLessonEpisode.UStoryProgramLessonEpisodeObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer : MessagePackSerializer<UStoryProgramLessonEpisodeObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "lesson_episode_id", "lesson_id", "program_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UStoryProgramLessonEpisode_UStoryProgramLessonEpisodeObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UStoryProgramLessonEpisodeObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "lesson_episode_id");
			_serializer1.PackTo(packer, objectTree.lesson_episode_id);
			_serializer0.PackTo(packer, "lesson_id");
			_serializer1.PackTo(packer, objectTree.lesson_id);
			_serializer0.PackTo(packer, "program_id");
			_serializer1.PackTo(packer, objectTree.program_id);
		}

		protected override UStoryProgramLessonEpisodeObject UnpackFromCore(Unpacker unpacker)
		{
			UStoryProgramLessonEpisodeObject result = new UStoryProgramLessonEpisodeObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UStoryProgramLessonEpisodeObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "lesson_episode_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryProgramLessonEpisodeObject), "Int32 lesson_episode_id");
					if (v0.HasValue)
					{
						result.lesson_episode_id = v0.Value;
					}
					break;
				case "lesson_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryProgramLessonEpisodeObject), "Int32 lesson_id");
					if (v1.HasValue)
					{
						result.lesson_id = v1.Value;
					}
					break;
				case "program_id":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UStoryProgramLessonEpisodeObject), "Int32 program_id");
					if (v2.HasValue)
					{
						result.program_id = v2.Value;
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
