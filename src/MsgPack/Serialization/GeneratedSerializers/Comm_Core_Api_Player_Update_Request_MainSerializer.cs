namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Player_Update_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Player.Update.Request.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		public Comm_Core_Api_Player_Update_Request_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Player.Update.Request.Main objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "birthday");
			this._serializer0.PackTo(packer, objectTree.birthday);
			this._serializer0.PackTo(packer, "heroine_name");
			this._serializer0.PackTo(packer, objectTree.heroine_name);
			this._serializer0.PackTo(packer, "player_name");
			this._serializer0.PackTo(packer, objectTree.player_name);
			this._serializer0.PackTo(packer, "self_introduction");
			this._serializer0.PackTo(packer, objectTree.self_introduction);
		}
		
		protected override Comm.Core.Api.Player.Update.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Player.Update.Request.Main result = default(Comm.Core.Api.Player.Update.Request.Main);
			result = new Comm.Core.Api.Player.Update.Request.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String birthday");
				}
				if ((nullable0 != null)) {
					result.birthday = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String heroine_name");
				}
				if ((nullable1 != null)) {
					result.heroine_name = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable2 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String player_name");
				}
				if ((nullable2 != null)) {
					result.player_name = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable3 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String self_introduction");
				}
				if ((nullable3 != null)) {
					result.self_introduction = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "self_introduction")) {
						string nullable4 = default(string);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String self_introduction");
						if ((nullable4 != null)) {
							result.self_introduction = nullable4;
						}
					}
					else {
						if ((memberName == "player_name")) {
							string nullable5 = default(string);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String player_name");
							if ((nullable5 != null)) {
								result.player_name = nullable5;
							}
						}
						else {
							if ((memberName == "heroine_name")) {
								string nullable6 = default(string);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String heroine_name");
								if ((nullable6 != null)) {
									result.heroine_name = nullable6;
								}
							}
							else {
								if ((memberName == "birthday")) {
									string nullable7 = default(string);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Player.Update.Request.Main), "System.String birthday");
									if ((nullable7 != null)) {
										result.birthday = nullable7;
									}
								}
								else {
									unpacker.Skip();
								}
							}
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
