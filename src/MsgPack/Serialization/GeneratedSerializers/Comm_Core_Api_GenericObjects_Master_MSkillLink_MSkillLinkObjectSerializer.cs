using MSkillLinkObject = Comm.Core.Api.GenericObjects.Master.MSkillLink.MSkillLinkObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Master_MSkillLink_MSkillLinkObjectSerializer : MessagePackSerializer<MSkillLinkObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "skill_link_explanation_id", "skill_link_id", "skill_link_name_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_Master_MSkillLink_MSkillLinkObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, MSkillLinkObject objectTree)
		{
			packer.PackMapHeader(3);
			_serializer0.PackTo(packer, "skill_link_explanation_id");
			_serializer1.PackTo(packer, objectTree.skill_link_explanation_id);
			_serializer0.PackTo(packer, "skill_link_id");
			_serializer1.PackTo(packer, objectTree.skill_link_id);
			_serializer0.PackTo(packer, "skill_link_name_id");
			_serializer1.PackTo(packer, objectTree.skill_link_name_id);
		}

		protected override MSkillLinkObject UnpackFromCore(Unpacker unpacker)
		{
			MSkillLinkObject result = new MSkillLinkObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(MSkillLinkObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "skill_link_explanation_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MSkillLinkObject), "Int32 skill_link_explanation_id");
					if (v0.HasValue)
					{
						result.skill_link_explanation_id = v0.Value;
					}
					break;
				case "skill_link_id":
					int? v1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MSkillLinkObject), "Int32 skill_link_id");
					if (v1.HasValue)
					{
						result.skill_link_id = v1.Value;
					}
					break;
				case "skill_link_name_id":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MSkillLinkObject), "Int32 skill_link_name_id");
					if (v2.HasValue)
					{
						result.skill_link_name_id = v2.Value;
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
