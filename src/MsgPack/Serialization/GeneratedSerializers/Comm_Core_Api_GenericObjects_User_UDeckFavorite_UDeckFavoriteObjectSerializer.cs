namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UDeckFavorite_UDeckFavoriteObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<long> _serializer1;
		
		private MessagePackSerializer<System.Nullable<long>> _serializer2;
		
		private MessagePackSerializer<int> _serializer3;
		
		public Comm_Core_Api_GenericObjects_User_UDeckFavorite_UDeckFavoriteObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<long>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Nullable<long>>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<int>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "card_no_1");
			this._serializer1.PackTo(packer, objectTree.card_no_1);
			this._serializer0.PackTo(packer, "card_no_2");
			this._serializer2.PackTo(packer, objectTree.card_no_2);
			this._serializer0.PackTo(packer, "card_no_3");
			this._serializer2.PackTo(packer, objectTree.card_no_3);
			this._serializer0.PackTo(packer, "card_no_4");
			this._serializer2.PackTo(packer, objectTree.card_no_4);
			this._serializer0.PackTo(packer, "card_no_5");
			this._serializer2.PackTo(packer, objectTree.card_no_5);
			this._serializer0.PackTo(packer, "card_no_6");
			this._serializer2.PackTo(packer, objectTree.card_no_6);
			this._serializer0.PackTo(packer, "deck_name");
			this._serializer0.PackTo(packer, objectTree.deck_name);
			this._serializer0.PackTo(packer, "deck_no");
			this._serializer3.PackTo(packer, objectTree.deck_no);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject result = default(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject);
			result = new Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<long> nullable0 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "Int64 card_no_1");
				}
				if (nullable0.HasValue) {
					result.card_no_1 = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable1 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_2");
				}
				if (nullable1.HasValue) {
					result.card_no_2 = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable2 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_3");
				}
				if (nullable2.HasValue) {
					result.card_no_3 = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable3 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_4");
				}
				if (nullable3.HasValue) {
					result.card_no_4 = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable4 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_5");
				}
				if (nullable4.HasValue) {
					result.card_no_5 = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable5 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_6");
				}
				if (nullable5.HasValue) {
					result.card_no_6 = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable6 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.String deck_name");
				}
				if ((nullable6 != null)) {
					result.deck_name = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "Int32 deck_no");
				}
				if (nullable7.HasValue) {
					result.deck_no = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "deck_no")) {
						System.Nullable<int> nullable8 = default(System.Nullable<int>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "Int32 deck_no");
						if (nullable8.HasValue) {
							result.deck_no = nullable8.Value;
						}
					}
					else {
						if ((memberName == "deck_name")) {
							string nullable9 = default(string);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.String deck_name");
							if ((nullable9 != null)) {
								result.deck_name = nullable9;
							}
						}
						else {
							if ((memberName == "card_no_6")) {
								System.Nullable<long> nullable10 = default(System.Nullable<long>);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_6");
								if (nullable10.HasValue) {
									result.card_no_6 = nullable10;
								}
							}
							else {
								if ((memberName == "card_no_5")) {
									System.Nullable<long> nullable11 = default(System.Nullable<long>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_5");
									if (nullable11.HasValue) {
										result.card_no_5 = nullable11;
									}
								}
								else {
									if ((memberName == "card_no_4")) {
										System.Nullable<long> nullable12 = default(System.Nullable<long>);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_4");
										if (nullable12.HasValue) {
											result.card_no_4 = nullable12;
										}
									}
									else {
										if ((memberName == "card_no_3")) {
											System.Nullable<long> nullable13 = default(System.Nullable<long>);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_3");
											if (nullable13.HasValue) {
												result.card_no_3 = nullable13;
											}
										}
										else {
											if ((memberName == "card_no_2")) {
												System.Nullable<long> nullable14 = default(System.Nullable<long>);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "System.Nullable`1[System.Int64] card_no_2");
												if (nullable14.HasValue) {
													result.card_no_2 = nullable14;
												}
											}
											else {
												if ((memberName == "card_no_1")) {
													System.Nullable<long> nullable15 = default(System.Nullable<long>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject), "Int64 card_no_1");
													if (nullable15.HasValue) {
														result.card_no_1 = nullable15.Value;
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
