namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UCard.UCardObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<uint> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		private MessagePackSerializer<long> _serializer3;
		
		public Comm_Core_Api_GenericObjects_User_UCard_UCardObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<uint>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<long>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UCard.UCardObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "card_exp");
			this._serializer1.PackTo(packer, objectTree.card_exp);
			this._serializer0.PackTo(packer, "card_id");
			this._serializer2.PackTo(packer, objectTree.card_id);
			this._serializer0.PackTo(packer, "card_level");
			this._serializer2.PackTo(packer, objectTree.card_level);
			this._serializer0.PackTo(packer, "card_no");
			this._serializer3.PackTo(packer, objectTree.card_no);
			this._serializer0.PackTo(packer, "favorite_flag");
			this._serializer2.PackTo(packer, objectTree.favorite_flag);
			this._serializer0.PackTo(packer, "specialtraining");
			this._serializer2.PackTo(packer, objectTree.specialtraining);
			this._serializer0.PackTo(packer, "star_exp");
			this._serializer2.PackTo(packer, objectTree.star_exp);
			this._serializer0.PackTo(packer, "star_level");
			this._serializer2.PackTo(packer, objectTree.star_level);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UCard.UCardObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UCard.UCardObject result = default(Comm.Core.Api.GenericObjects.User.UCard.UCardObject);
			result = new Comm.Core.Api.GenericObjects.User.UCard.UCardObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<uint> nullable0 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "UInt32 card_exp");
				}
				if (nullable0.HasValue) {
					result.card_exp = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 card_id");
				}
				if (nullable1.HasValue) {
					result.card_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 card_level");
				}
				if (nullable2.HasValue) {
					result.card_level = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable3 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int64 card_no");
				}
				if (nullable3.HasValue) {
					result.card_no = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 favorite_flag");
				}
				if (nullable4.HasValue) {
					result.favorite_flag = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 specialtraining");
				}
				if (nullable5.HasValue) {
					result.specialtraining = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 star_exp");
				}
				if (nullable6.HasValue) {
					result.star_exp = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 star_level");
				}
				if (nullable7.HasValue) {
					result.star_level = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "star_level")) {
						System.Nullable<int> nullable8 = default(System.Nullable<int>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 star_level");
						if (nullable8.HasValue) {
							result.star_level = nullable8.Value;
						}
					}
					else {
						if ((memberName == "star_exp")) {
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 star_exp");
							if (nullable9.HasValue) {
								result.star_exp = nullable9.Value;
							}
						}
						else {
							if ((memberName == "specialtraining")) {
								System.Nullable<int> nullable10 = default(System.Nullable<int>);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 specialtraining");
								if (nullable10.HasValue) {
									result.specialtraining = nullable10.Value;
								}
							}
							else {
								if ((memberName == "favorite_flag")) {
									System.Nullable<int> nullable11 = default(System.Nullable<int>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 favorite_flag");
									if (nullable11.HasValue) {
										result.favorite_flag = nullable11.Value;
									}
								}
								else {
									if ((memberName == "card_no")) {
										System.Nullable<long> nullable12 = default(System.Nullable<long>);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int64 card_no");
										if (nullable12.HasValue) {
											result.card_no = nullable12.Value;
										}
									}
									else {
										if ((memberName == "card_level")) {
											System.Nullable<int> nullable13 = default(System.Nullable<int>);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 card_level");
											if (nullable13.HasValue) {
												result.card_level = nullable13.Value;
											}
										}
										else {
											if ((memberName == "card_id")) {
												System.Nullable<int> nullable14 = default(System.Nullable<int>);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "Int32 card_id");
												if (nullable14.HasValue) {
													result.card_id = nullable14.Value;
												}
											}
											else {
												if ((memberName == "card_exp")) {
													System.Nullable<uint> nullable15 = default(System.Nullable<uint>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UCard.UCardObject), "UInt32 card_exp");
													if (nullable15.HasValue) {
														result.card_exp = nullable15.Value;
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
