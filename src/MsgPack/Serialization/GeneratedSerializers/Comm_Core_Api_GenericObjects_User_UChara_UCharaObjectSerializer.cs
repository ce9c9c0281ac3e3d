using UCharaObject = Comm.Core.Api.GenericObjects.User.UChara.UCharaObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer : MessagePackSerializer<UCharaObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "chara_id" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UChara_UCharaObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, UCharaObject objectTree)
		{
			packer.PackMapHeader(1);
			_serializer0.PackTo(packer, "chara_id");
			_serializer1.PackTo(packer, objectTree.chara_id);
		}

		protected override UCharaObject UnpackFromCore(Unpacker unpacker)
		{
			UCharaObject result = new UCharaObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UCharaObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "chara_id":
					int? v0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(UCharaObject), "Int32 chara_id");
					if (v0.HasValue)
					{
						result.chara_id = v0.Value;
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
