namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Basic_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Info.Basic.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MasterObject> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UserObject> _serializer3;
		
		public Comm_Core_Api_Info_Basic_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MasterObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UserObject>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Basic.Response.Main objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "basic_revision");
			this._serializer1.PackTo(packer, objectTree.basic_revision);
			this._serializer0.PackTo(packer, "master");
			this._serializer2.PackTo(packer, objectTree.master);
			this._serializer0.PackTo(packer, "user");
			this._serializer3.PackTo(packer, objectTree.user);
		}
		
		protected override Comm.Core.Api.Info.Basic.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Basic.Response.Main result = default(Comm.Core.Api.Info.Basic.Response.Main);
			result = new Comm.Core.Api.Info.Basic.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Basic.Response.Main), "Int32 basic_revision");
				}
				if (nullable0.HasValue) {
					result.basic_revision = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Master.MasterObject nullable1 = default(Comm.Core.Api.GenericObjects.Master.MasterObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.master = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UserObject nullable2 = default(Comm.Core.Api.GenericObjects.User.UserObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer3.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.user = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Basic.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "user")) {
						Comm.Core.Api.GenericObjects.User.UserObject nullable3 = default(Comm.Core.Api.GenericObjects.User.UserObject);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable3 = this._serializer3.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
							subtreeUnpacker1 = unpacker.ReadSubtree();
							try {
								nullable3 = this._serializer3.UnpackFrom(subtreeUnpacker1);
							}
							finally {
								if ((subtreeUnpacker1 != null)) {
									subtreeUnpacker1.Dispose();
								}
							}
						}
						if ((nullable3 != null)) {
							result.user = nullable3;
						}
					}
					else {
						if ((memberName == "master")) {
							Comm.Core.Api.GenericObjects.Master.MasterObject nullable4 = default(Comm.Core.Api.GenericObjects.Master.MasterObject);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable4 = this._serializer2.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
								subtreeUnpacker2 = unpacker.ReadSubtree();
								try {
									nullable4 = this._serializer2.UnpackFrom(subtreeUnpacker2);
								}
								finally {
									if ((subtreeUnpacker2 != null)) {
										subtreeUnpacker2.Dispose();
									}
								}
							}
							if ((nullable4 != null)) {
								result.master = nullable4;
							}
						}
						else {
							if ((memberName == "basic_revision")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Basic.Response.Main), "Int32 basic_revision");
								if (nullable5.HasValue) {
									result.basic_revision = nullable5.Value;
								}
							}
							else {
								unpacker.Skip();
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
