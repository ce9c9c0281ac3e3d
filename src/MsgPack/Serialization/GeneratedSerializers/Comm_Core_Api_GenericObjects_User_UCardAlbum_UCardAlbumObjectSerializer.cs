namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UCardAlbum_UCardAlbumObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "card_id");
			this._serializer1.PackTo(packer, objectTree.card_id);
			this._serializer0.PackTo(packer, "get_type");
			this._serializer1.PackTo(packer, objectTree.get_type);
			this._serializer0.PackTo(packer, "new_flag");
			this._serializer1.PackTo(packer, objectTree.new_flag);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject result = default(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject);
			result = new Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 card_id");
				}
				if (nullable0.HasValue) {
					result.card_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 get_type");
				}
				if (nullable1.HasValue) {
					result.get_type = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 new_flag");
				}
				if (nullable2.HasValue) {
					result.new_flag = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "new_flag")) {
						System.Nullable<int> nullable3 = default(System.Nullable<int>);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 new_flag");
						if (nullable3.HasValue) {
							result.new_flag = nullable3.Value;
						}
					}
					else {
						if ((memberName == "get_type")) {
							System.Nullable<int> nullable4 = default(System.Nullable<int>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 get_type");
							if (nullable4.HasValue) {
								result.get_type = nullable4.Value;
							}
						}
						else {
							if ((memberName == "card_id")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCardAlbum.UCardAlbumObject), "Int32 card_id");
								if (nullable5.HasValue) {
									result.card_id = nullable5.Value;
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
