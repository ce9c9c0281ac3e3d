namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UCardIntimacy_UCardIntimacyObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "bloom_group_id");
			this._serializer1.PackTo(packer, objectTree.bloom_group_id);
			this._serializer0.PackTo(packer, "intimacy");
			this._serializer1.PackTo(packer, objectTree.intimacy);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject result = default(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject);
			result = new Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject), "Int32 bloom_group_id");
				}
				if (nullable0.HasValue) {
					result.bloom_group_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject), "Int32 intimacy");
				}
				if (nullable1.HasValue) {
					result.intimacy = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "intimacy")) {
						System.Nullable<int> nullable2 = default(System.Nullable<int>);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject), "Int32 intimacy");
						if (nullable2.HasValue) {
							result.intimacy = nullable2.Value;
						}
					}
					else {
						if ((memberName == "bloom_group_id")) {
							System.Nullable<int> nullable3 = default(System.Nullable<int>);
							nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardIntimacy.UCardIntimacyObject), "Int32 bloom_group_id");
							if (nullable3.HasValue) {
								result.bloom_group_id = nullable3.Value;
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
