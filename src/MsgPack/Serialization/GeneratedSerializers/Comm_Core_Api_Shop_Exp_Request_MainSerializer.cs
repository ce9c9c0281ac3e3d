namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Shop_Exp_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Shop.Exp.Request.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_Shop_Exp_Request_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Exp.Request.Main objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "consume_type");
			this._serializer1.PackTo(packer, objectTree.consume_type);
			this._serializer0.PackTo(packer, "count");
			this._serializer1.PackTo(packer, objectTree.count);
			this._serializer0.PackTo(packer, "id");
			this._serializer1.PackTo(packer, objectTree.id);
		}
		
		protected override Comm.Core.Api.Shop.Exp.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Shop.Exp.Request.Main result = default(Comm.Core.Api.Shop.Exp.Request.Main);
			result = new Comm.Core.Api.Shop.Exp.Request.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 consume_type");
				}
				if (nullable0.HasValue) {
					result.consume_type = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 count");
				}
				if (nullable1.HasValue) {
					result.count = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 id");
				}
				if (nullable2.HasValue) {
					result.id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "id")) {
						System.Nullable<int> nullable3 = default(System.Nullable<int>);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 id");
						if (nullable3.HasValue) {
							result.id = nullable3.Value;
						}
					}
					else {
						if ((memberName == "count")) {
							System.Nullable<int> nullable4 = default(System.Nullable<int>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 count");
							if (nullable4.HasValue) {
								result.count = nullable4.Value;
							}
						}
						else {
							if ((memberName == "consume_type")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Request.Main), "Int32 consume_type");
								if (nullable5.HasValue) {
									result.consume_type = nullable5.Value;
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
