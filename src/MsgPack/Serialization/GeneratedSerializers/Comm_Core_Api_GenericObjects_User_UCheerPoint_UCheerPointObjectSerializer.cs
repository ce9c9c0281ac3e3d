namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<long> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		public Comm_Core_Api_GenericObjects_User_UCheerPoint_UCheerPointObjectSerializer(SerializationContext context) : 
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
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "cheer_point");
			this._serializer1.PackTo(packer, objectTree.cheer_point);
			this._serializer0.PackTo(packer, "event_id");
			this._serializer2.PackTo(packer, objectTree.event_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject result = default(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject);
			result = new Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<long> nullable0 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject), "Int64 cheer_point");
				}
				if (nullable0.HasValue) {
					result.cheer_point = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject), "Int32 event_id");
				}
				if (nullable1.HasValue) {
					result.event_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "event_id")) {
						System.Nullable<int> nullable2 = default(System.Nullable<int>);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject), "Int32 event_id");
						if (nullable2.HasValue) {
							result.event_id = nullable2.Value;
						}
					}
					else {
						if ((memberName == "cheer_point")) {
							System.Nullable<long> nullable3 = default(System.Nullable<long>);
							nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCheerPoint.UCheerPointObject), "Int64 cheer_point");
							if (nullable3.HasValue) {
								result.cheer_point = nullable3.Value;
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
