namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MTitle_MTitleObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		
		public Comm_Core_Api_GenericObjects_Master_MTitle_MTitleObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject objectTree) {
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "get_explanation_id");
			this._serializer1.PackTo(packer, objectTree.get_explanation_id);
			this._serializer0.PackTo(packer, "reward");
			this._serializer2.PackTo(packer, objectTree.reward);
			this._serializer0.PackTo(packer, "title_id");
			this._serializer1.PackTo(packer, objectTree.title_id);
			this._serializer0.PackTo(packer, "title_name_id");
			this._serializer1.PackTo(packer, objectTree.title_name_id);
			this._serializer0.PackTo(packer, "title_type");
			this._serializer1.PackTo(packer, objectTree.title_type);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject result = default(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject);
			result = new Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 get_explanation_id");
				}
				if (nullable0.HasValue) {
					result.get_explanation_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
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
					result.reward = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_id");
				}
				if (nullable2.HasValue) {
					result.title_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_name_id");
				}
				if (nullable3.HasValue) {
					result.title_name_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_type");
				}
				if (nullable4.HasValue) {
					result.title_type = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "title_type")) {
						System.Nullable<int> nullable5 = default(System.Nullable<int>);
						nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_type");
						if (nullable5.HasValue) {
							result.title_type = nullable5.Value;
						}
					}
					else {
						if ((memberName == "title_name_id")) {
							System.Nullable<int> nullable6 = default(System.Nullable<int>);
							nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_name_id");
							if (nullable6.HasValue) {
								result.title_name_id = nullable6.Value;
							}
						}
						else {
							if ((memberName == "title_id")) {
								System.Nullable<int> nullable7 = default(System.Nullable<int>);
								nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 title_id");
								if (nullable7.HasValue) {
									result.title_id = nullable7.Value;
								}
							}
							else {
								if ((memberName == "reward")) {
									Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable8 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
									if ((unpacker.Read() == false)) {
										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
									}
									if (((unpacker.IsArrayHeader == false) 
												&& (unpacker.IsMapHeader == false))) {
										nullable8 = this._serializer2.UnpackFrom(unpacker);
									}
									else {
										MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
										subtreeUnpacker0 = unpacker.ReadSubtree();
										try {
											nullable8 = this._serializer2.UnpackFrom(subtreeUnpacker0);
										}
										finally {
											if ((subtreeUnpacker0 != null)) {
												subtreeUnpacker0.Dispose();
											}
										}
									}
									if ((nullable8 != null)) {
										result.reward = nullable8;
									}
								}
								else {
									if ((memberName == "get_explanation_id")) {
										System.Nullable<int> nullable9 = default(System.Nullable<int>);
										nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitle.MTitleObject), "Int32 get_explanation_id");
										if (nullable9.HasValue) {
											result.get_explanation_id = nullable9.Value;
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
