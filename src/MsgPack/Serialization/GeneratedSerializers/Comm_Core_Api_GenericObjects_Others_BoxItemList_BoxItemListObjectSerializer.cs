namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Others_BoxItemList_BoxItemListObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<long> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer3;
		
		public Comm_Core_Api_GenericObjects_Others_BoxItemList_BoxItemListObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<long>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "box_no");
			this._serializer1.PackTo(packer, objectTree.box_no);
			this._serializer0.PackTo(packer, "num");
			this._serializer2.PackTo(packer, objectTree.num);
			this._serializer0.PackTo(packer, "option_id");
			this._serializer3.PackTo(packer, objectTree.option_id);
			this._serializer0.PackTo(packer, "type");
			this._serializer2.PackTo(packer, objectTree.type);
		}
		
		protected override Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject result = default(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject);
			result = new Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<long> nullable0 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int64 box_no");
				}
				if (nullable0.HasValue) {
					result.box_no = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int32 num");
				}
				if (nullable1.HasValue) {
					result.num = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "System.Nullable`1[System.Int32] option_id");
				}
				if (nullable2.HasValue) {
					result.option_id = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int32 type");
				}
				if (nullable3.HasValue) {
					result.type = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "type")) {
						System.Nullable<int> nullable4 = default(System.Nullable<int>);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int32 type");
						if (nullable4.HasValue) {
							result.type = nullable4.Value;
						}
					}
					else {
						if ((memberName == "option_id")) {
							System.Nullable<int> nullable5 = default(System.Nullable<int>);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "System.Nullable`1[System.Int32] option_id");
							if (nullable5.HasValue) {
								result.option_id = nullable5;
							}
						}
						else {
							if ((memberName == "num")) {
								System.Nullable<int> nullable6 = default(System.Nullable<int>);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int32 num");
								if (nullable6.HasValue) {
									result.num = nullable6.Value;
								}
							}
							else {
								if ((memberName == "box_no")) {
									System.Nullable<long> nullable7 = default(System.Nullable<long>);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject), "Int64 box_no");
									if (nullable7.HasValue) {
										result.box_no = nullable7.Value;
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
