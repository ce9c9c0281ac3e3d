using Root = Comm.Core.Api.Announce.Down.Response.Root;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_Announce_Down_Response_RootSerializer : MessagePackSerializer<Root>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "body", "dialog_message", "error_message", "exception_file", "exception_line", "execute_date", "reason_phrase", "status_code" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<global::Comm.Core.Api.Announce.Down.Response.Main> _serializer1;
		private MessagePackSerializer<int> _serializer2;

		public Comm_Core_Api_Announce_Down_Response_RootSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<global::Comm.Core.Api.Announce.Down.Response.Main>(null);
			_serializer2 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, Root objectTree)
		{
			packer.PackMapHeader(8);
			_serializer0.PackTo(packer, "body");
			_serializer1.PackTo(packer, objectTree.body);
			_serializer0.PackTo(packer, "dialog_message");
			_serializer0.PackTo(packer, objectTree.dialog_message);
			_serializer0.PackTo(packer, "error_message");
			_serializer0.PackTo(packer, objectTree.error_message);
			_serializer0.PackTo(packer, "exception_file");
			_serializer0.PackTo(packer, objectTree.exception_file);
			_serializer0.PackTo(packer, "exception_line");
			_serializer2.PackTo(packer, objectTree.exception_line);
			_serializer0.PackTo(packer, "execute_date");
			_serializer0.PackTo(packer, objectTree.execute_date);
			_serializer0.PackTo(packer, "reason_phrase");
			_serializer0.PackTo(packer, objectTree.reason_phrase);
			_serializer0.PackTo(packer, "status_code");
			_serializer2.PackTo(packer, objectTree.status_code);
		}

		protected override Root UnpackFromCore(Unpacker unpacker)
		{
			Root result = new Root();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "body":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.Announce.Down.Response.Main v0;
					if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						v0 = _serializer1.UnpackFrom(unpacker);
					}
					else
					{
						using (Unpacker subtree = unpacker.ReadSubtree())
						{
							v0 = _serializer1.UnpackFrom(subtree);
						}
					}
					if (v0 != null)
					{
						result.body = v0;
					}
					break;
				case "dialog_message":
					string v1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "System.String dialog_message");
					if (v1 != null)
					{
						result.dialog_message = v1;
					}
					break;
				case "error_message":
					string v2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "System.String error_message");
					if (v2 != null)
					{
						result.error_message = v2;
					}
					break;
				case "exception_file":
					string v3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "System.String exception_file");
					if (v3 != null)
					{
						result.exception_file = v3;
					}
					break;
				case "exception_line":
					int? v4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Root), "Int32 exception_line");
					if (v4.HasValue)
					{
						result.exception_line = v4.Value;
					}
					break;
				case "execute_date":
					string v5 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "System.String execute_date");
					if (v5 != null)
					{
						result.execute_date = v5;
					}
					break;
				case "reason_phrase":
					string v6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Root), "System.String reason_phrase");
					if (v6 != null)
					{
						result.reason_phrase = v6;
					}
					break;
				case "status_code":
					int? v7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Root), "Int32 status_code");
					if (v7.HasValue)
					{
						result.status_code = v7.Value;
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
