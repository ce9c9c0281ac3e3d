using UContinueObject = Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer : MessagePackSerializer<UContinueObject>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "continue_main" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject> _serializer1;

		public Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject>(null);
		}

		protected override void PackToCore(Packer packer, UContinueObject objectTree)
		{
			packer.PackMapHeader(1);
			_serializer0.PackTo(packer, "continue_main");
			_serializer1.PackTo(packer, objectTree.continue_main);
		}

		protected override UContinueObject UnpackFromCore(Unpacker unpacker)
		{
			UContinueObject result = new UContinueObject();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(UContinueObject), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "continue_main":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject v0;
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
						result.continue_main = v0;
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
