namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Player_Register_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Player.Register.Request.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		public Comm_Core_Api_Player_Register_Request_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Player.Register.Request.Main objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "heroine_name");
			this._serializer0.PackTo(packer, objectTree.heroine_name);
			this._serializer0.PackTo(packer, "player_name");
			this._serializer0.PackTo(packer, objectTree.player_name);
		}
		
		protected override Comm.Core.Api.Player.Register.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Player.Register.Request.Main result = default(Comm.Core.Api.Player.Register.Request.Main);
			result = new Comm.Core.Api.Player.Register.Request.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Register.Request.Main), "System.String heroine_name");
				}
				if ((nullable0 != null)) {
					result.heroine_name = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Register.Request.Main), "System.String player_name");
				}
				if ((nullable1 != null)) {
					result.player_name = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Register.Request.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "player_name")) {
						string nullable2 = default(string);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Register.Request.Main), "System.String player_name");
						if ((nullable2 != null)) {
							result.player_name = nullable2;
						}
					}
					else {
						if ((memberName == "heroine_name")) {
							string nullable3 = default(string);
							nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Register.Request.Main), "System.String heroine_name");
							if ((nullable3 != null)) {
								result.heroine_name = nullable3;
							}
						}
						else {
							unpacker.Skip();
						}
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
