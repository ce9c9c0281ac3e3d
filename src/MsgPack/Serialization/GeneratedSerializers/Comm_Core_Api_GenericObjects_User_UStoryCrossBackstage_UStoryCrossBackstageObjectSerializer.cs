namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UStoryCrossBackstage_UStoryCrossBackstageObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "cross_backstage_id");
			this._serializer1.PackTo(packer, objectTree.cross_backstage_id);
			this._serializer0.PackTo(packer, "cross_card1_get_flag");
			this._serializer1.PackTo(packer, objectTree.cross_card1_get_flag);
			this._serializer0.PackTo(packer, "cross_card2_get_flag");
			this._serializer1.PackTo(packer, objectTree.cross_card2_get_flag);
			this._serializer0.PackTo(packer, "read_flag");
			this._serializer1.PackTo(packer, objectTree.read_flag);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject result = default(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject);
			result = new Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_backstage_id");
				}
				if (nullable0.HasValue) {
					result.cross_backstage_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_card1_get_flag");
				}
				if (nullable1.HasValue) {
					result.cross_card1_get_flag = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_card2_get_flag");
				}
				if (nullable2.HasValue) {
					result.cross_card2_get_flag = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 read_flag");
				}
				if (nullable3.HasValue) {
					result.read_flag = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "read_flag")) {
						System.Nullable<int> nullable4 = default(System.Nullable<int>);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 read_flag");
						if (nullable4.HasValue) {
							result.read_flag = nullable4.Value;
						}
					}
					else {
						if ((memberName == "cross_card2_get_flag")) {
							System.Nullable<int> nullable5 = default(System.Nullable<int>);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_card2_get_flag");
							if (nullable5.HasValue) {
								result.cross_card2_get_flag = nullable5.Value;
							}
						}
						else {
							if ((memberName == "cross_card1_get_flag")) {
								System.Nullable<int> nullable6 = default(System.Nullable<int>);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_card1_get_flag");
								if (nullable6.HasValue) {
									result.cross_card1_get_flag = nullable6.Value;
								}
							}
							else {
								if ((memberName == "cross_backstage_id")) {
									System.Nullable<int> nullable7 = default(System.Nullable<int>);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryCrossBackstage.UStoryCrossBackstageObject), "Int32 cross_backstage_id");
									if (nullable7.HasValue) {
										result.cross_backstage_id = nullable7.Value;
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
