namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UContinue_UContinueObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject objectTree) {
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "continue_main");
			this._serializer1.PackTo(packer, objectTree.continue_main);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject result = default(Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject);
			result = new Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject nullable0 = default(Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable0 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable0 != null)) {
					result.continue_main = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UContinue.UContinueObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "continue_main")) {
						Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject nullable1 = default(Comm.Core.Api.GenericObjects.User.UContinue.ContinueMain.ContinueMainObject);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable1 = this._serializer1.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
							subtreeUnpacker0 = unpacker.ReadSubtree();
							try {
								nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker0);
							}
							finally {
								if ((subtreeUnpacker0 != null)) {
									subtreeUnpacker0.Dispose();
								}
							}
						}
						if ((nullable1 != null)) {
							result.continue_main = nullable1;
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
