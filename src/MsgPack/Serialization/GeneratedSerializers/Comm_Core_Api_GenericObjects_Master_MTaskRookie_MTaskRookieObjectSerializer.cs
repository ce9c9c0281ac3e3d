using MTaskRookieObject = Comm.Core.Api.GenericObjects.Master.MTaskRookie.MTaskRookieObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_Master_MTaskRookie_MTaskRookieObjectSerializer : MessagePackSerializer<MTaskRookieObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "max_clear_count", "reward", "task_rookie_explanation_id", "task_rookie_id", "task_rookie_type", "transition_link" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int?> _serializer1;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		private MessagePackSerializer<int> _serializer3;
		private MessagePackSerializer<long?> _serializer4;

		public Comm_Core_Api_GenericObjects_Master_MTaskRookie_MTaskRookieObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int?>(null);
			_serializer2 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(null);
			_serializer3 = context.GetSerializer<int>(null);
			_serializer4 = context.GetSerializer<long?>(null);
		}

		protected override void PackToCore(Packer packer, MTaskRookieObject objectTree)
		{
			packer.PackMapHeader(6);
			_serializer0.PackTo(packer, "max_clear_count");
			_serializer1.PackTo(packer, objectTree.max_clear_count);
			_serializer0.PackTo(packer, "reward");
			_serializer2.PackTo(packer, objectTree.reward);
			_serializer0.PackTo(packer, "task_rookie_explanation_id");
			_serializer3.PackTo(packer, objectTree.task_rookie_explanation_id);
			_serializer0.PackTo(packer, "task_rookie_id");
			_serializer3.PackTo(packer, objectTree.task_rookie_id);
			_serializer0.PackTo(packer, "task_rookie_type");
			_serializer3.PackTo(packer, objectTree.task_rookie_type);
			_serializer0.PackTo(packer, "transition_link");
			_serializer4.PackTo(packer, objectTree.transition_link);
		}

		protected override MTaskRookieObject UnpackFromCore(Unpacker unpacker)
		{
			MTaskRookieObject result = new MTaskRookieObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(MTaskRookieObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "max_clear_count":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTaskRookieObject), "System.Nullable`1[System.Int32] max_clear_count");
					if (v0.HasValue)
					{
						result.max_clear_count = v0.Value;
					}
					break;
				case "reward":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject v1;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v1 = _serializer2.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v1 = _serializer2.UnpackFrom(subtree);
						}
					}
					if (v1 != null)
					{
						result.reward = v1;
					}
					break;
				case "task_rookie_explanation_id":
					int? v2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTaskRookieObject), "Int32 task_rookie_explanation_id");
					if (v2.HasValue)
					{
						result.task_rookie_explanation_id = v2.Value;
					}
					break;
				case "task_rookie_id":
					int? v3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTaskRookieObject), "Int32 task_rookie_id");
					if (v3.HasValue)
					{
						result.task_rookie_id = v3.Value;
					}
					break;
				case "task_rookie_type":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MTaskRookieObject), "Int32 task_rookie_type");
					if (v4.HasValue)
					{
						result.task_rookie_type = v4.Value;
					}
					break;
				case "transition_link":
					long? v5 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(MTaskRookieObject), "System.Nullable`1[System.Int64] transition_link");
					if (v5.HasValue)
					{
						result.transition_link = v5.Value;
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
