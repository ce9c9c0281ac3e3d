namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Others_FriendList_DeckPerformance_DeckPerformanceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Others_FriendList_DeckPerformance_DeckPerformanceObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject objectTree) {
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "card_id");
			this._serializer1.PackTo(packer, objectTree.card_id);
			this._serializer0.PackTo(packer, "card_level");
			this._serializer1.PackTo(packer, objectTree.card_level);
			this._serializer0.PackTo(packer, "intimacy");
			this._serializer1.PackTo(packer, objectTree.intimacy);
			this._serializer0.PackTo(packer, "specialtraining");
			this._serializer1.PackTo(packer, objectTree.specialtraining);
			this._serializer0.PackTo(packer, "star_level");
			this._serializer1.PackTo(packer, objectTree.star_level);
		}
		
		protected override Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject result = default(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject);
			result = new Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 card_id");
				}
				if (nullable0.HasValue) {
					result.card_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 card_level");
				}
				if (nullable1.HasValue) {
					result.card_level = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 intimacy");
				}
				if (nullable2.HasValue) {
					result.intimacy = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 specialtraining");
				}
				if (nullable3.HasValue) {
					result.specialtraining = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 star_level");
				}
				if (nullable4.HasValue) {
					result.star_level = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "star_level")) {
						System.Nullable<int> nullable5 = default(System.Nullable<int>);
						nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 star_level");
						if (nullable5.HasValue) {
							result.star_level = nullable5.Value;
						}
					}
					else {
						if ((memberName == "specialtraining")) {
							System.Nullable<int> nullable6 = default(System.Nullable<int>);
							nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 specialtraining");
							if (nullable6.HasValue) {
								result.specialtraining = nullable6.Value;
							}
						}
						else {
							if ((memberName == "intimacy")) {
								System.Nullable<int> nullable7 = default(System.Nullable<int>);
								nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 intimacy");
								if (nullable7.HasValue) {
									result.intimacy = nullable7.Value;
								}
							}
							else {
								if ((memberName == "card_level")) {
									System.Nullable<int> nullable8 = default(System.Nullable<int>);
									nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 card_level");
									if (nullable8.HasValue) {
										result.card_level = nullable8.Value;
									}
								}
								else {
									if ((memberName == "card_id")) {
										System.Nullable<int> nullable9 = default(System.Nullable<int>);
										nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject), "Int32 card_id");
										if (nullable9.HasValue) {
											result.card_id = nullable9.Value;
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
