namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Transfer_Change_Response_User_UserObjectSerializer : MessagePackSerializer<Comm.Core.Api.Transfer.Change.Response.User.UserObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		public Comm_Core_Api_Transfer_Change_Response_User_UserObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Transfer.Change.Response.User.UserObject objectTree) {
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "transfer_code");
			this._serializer0.PackTo(packer, objectTree.transfer_code);
		}
		
		protected override Comm.Core.Api.Transfer.Change.Response.User.UserObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Transfer.Change.Response.User.UserObject result = default(Comm.Core.Api.Transfer.Change.Response.User.UserObject);
			result = new Comm.Core.Api.Transfer.Change.Response.User.UserObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Change.Response.User.UserObject), "System.String transfer_code");
				}
				if ((nullable0 != null)) {
					result.transfer_code = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Change.Response.User.UserObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "transfer_code")) {
						string nullable1 = default(string);
						nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Transfer.Change.Response.User.UserObject), "System.String transfer_code");
						if ((nullable1 != null)) {
							result.transfer_code = nullable1;
						}
					}
					else {
						unpacker.Skip();
					}
				}
			}
			return result;
		}
		
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
