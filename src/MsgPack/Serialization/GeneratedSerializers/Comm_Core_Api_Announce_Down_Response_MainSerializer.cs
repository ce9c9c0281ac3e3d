using Main = Comm.Core.Api.Announce.Down.Response.Main;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_Announce_Down_Response_MainSerializer : MessagePackSerializer<Main>
	{
		// Member names in alphabetical order: the map keys when packing, the item positions of the array form.
		private static readonly string[] s_memberNames = { "item_save_info" };

		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer1;

		public Comm_Core_Api_Announce_Down_Response_MainSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(null);
		}

		protected override void PackToCore(Packer packer, Main objectTree)
		{
			packer.PackMapHeader(1);
			_serializer0.PackTo(packer, "item_save_info");
			_serializer1.PackTo(packer, objectTree.item_save_info);
		}

		protected override Main UnpackFromCore(Unpacker unpacker)
		{
			Main result = new Main();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			// Array form: items beyond the members are not read. Map form: keys in any order, unknown keys skipped.
			for (int i = 0; i < count && (!isArray || i < s_memberNames.Length); i++)
			{
				string memberName = isArray ? s_memberNames[i] : UnpackHelpers.UnpackStringValue(unpacker, typeof(Main), "MemberName");
				if (memberName == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				switch (memberName)
				{
				case "item_save_info":
					if (!unpacker.Read())
					{
						throw SerializationExceptions.NewMissingItem(i);
					}
					global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject v0;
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
						result.item_save_info = v0;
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
