namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UWorkspotChara_UWorkspotCharaObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<long> _serializer2;
		
		public Comm_Core_Api_GenericObjects_User_UWorkspotChara_UWorkspotCharaObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<long>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "workarea_id");
			this._serializer1.PackTo(packer, objectTree.workarea_id);
			this._serializer0.PackTo(packer, "workspot_chara_bit");
			this._serializer2.PackTo(packer, objectTree.workspot_chara_bit);
			this._serializer0.PackTo(packer, "workspot_id");
			this._serializer1.PackTo(packer, objectTree.workspot_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject result = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject);
			result = new Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workarea_id");
				}
				if (nullable0.HasValue) {
					result.workarea_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable1 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int64 workspot_chara_bit");
				}
				if (nullable1.HasValue) {
					result.workspot_chara_bit = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workspot_id");
				}
				if (nullable2.HasValue) {
					result.workspot_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "workspot_id")) {
						System.Nullable<int> nullable3 = default(System.Nullable<int>);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workspot_id");
						if (nullable3.HasValue) {
							result.workspot_id = nullable3.Value;
						}
					}
					else {
						if ((memberName == "workspot_chara_bit")) {
							System.Nullable<long> nullable4 = default(System.Nullable<long>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int64 workspot_chara_bit");
							if (nullable4.HasValue) {
								result.workspot_chara_bit = nullable4.Value;
							}
						}
						else {
							if ((memberName == "workarea_id")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workarea_id");
								if (nullable5.HasValue) {
									result.workarea_id = nullable5.Value;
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
