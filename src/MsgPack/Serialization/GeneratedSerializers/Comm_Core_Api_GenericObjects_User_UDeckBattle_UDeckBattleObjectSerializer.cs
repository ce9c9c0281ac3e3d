namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UDeckBattle_UDeckBattleObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<long>> _serializer1;
		
		private MessagePackSerializer<int> _serializer2;
		
		public Comm_Core_Api_GenericObjects_User_UDeckBattle_UDeckBattleObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<long>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject objectTree) {
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "card_no_1");
			this._serializer1.PackTo(packer, objectTree.card_no_1);
			this._serializer0.PackTo(packer, "card_no_2");
			this._serializer1.PackTo(packer, objectTree.card_no_2);
			this._serializer0.PackTo(packer, "card_no_3");
			this._serializer1.PackTo(packer, objectTree.card_no_3);
			this._serializer0.PackTo(packer, "card_no_4");
			this._serializer1.PackTo(packer, objectTree.card_no_4);
			this._serializer0.PackTo(packer, "card_no_5");
			this._serializer1.PackTo(packer, objectTree.card_no_5);
			this._serializer0.PackTo(packer, "deck_name");
			this._serializer0.PackTo(packer, objectTree.deck_name);
			this._serializer0.PackTo(packer, "deck_no");
			this._serializer2.PackTo(packer, objectTree.deck_no);
			this._serializer0.PackTo(packer, "main_deck_flag");
			this._serializer2.PackTo(packer, objectTree.main_deck_flag);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject result = default(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject);
			result = new Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<long> nullable0 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_1");
				}
				if (nullable0.HasValue) {
					result.card_no_1 = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable1 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_2");
				}
				if (nullable1.HasValue) {
					result.card_no_2 = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable2 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_3");
				}
				if (nullable2.HasValue) {
					result.card_no_3 = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable3 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_4");
				}
				if (nullable3.HasValue) {
					result.card_no_4 = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable4 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_5");
				}
				if (nullable4.HasValue) {
					result.card_no_5 = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.String deck_name");
				}
				if ((nullable5 != null)) {
					result.deck_name = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "Int32 deck_no");
				}
				if (nullable6.HasValue) {
					result.deck_no = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "Int32 main_deck_flag");
				}
				if (nullable7.HasValue) {
					result.main_deck_flag = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "main_deck_flag")) {
						System.Nullable<int> nullable8 = default(System.Nullable<int>);
						nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "Int32 main_deck_flag");
						if (nullable8.HasValue) {
							result.main_deck_flag = nullable8.Value;
						}
					}
					else {
						if ((memberName == "deck_no")) {
							System.Nullable<int> nullable9 = default(System.Nullable<int>);
							nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "Int32 deck_no");
							if (nullable9.HasValue) {
								result.deck_no = nullable9.Value;
							}
						}
						else {
							if ((memberName == "deck_name")) {
								string nullable10 = default(string);
								nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.String deck_name");
								if ((nullable10 != null)) {
									result.deck_name = nullable10;
								}
							}
							else {
								if ((memberName == "card_no_5")) {
									System.Nullable<long> nullable11 = default(System.Nullable<long>);
									nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_5");
									if (nullable11.HasValue) {
										result.card_no_5 = nullable11;
									}
								}
								else {
									if ((memberName == "card_no_4")) {
										System.Nullable<long> nullable12 = default(System.Nullable<long>);
										nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_4");
										if (nullable12.HasValue) {
											result.card_no_4 = nullable12;
										}
									}
									else {
										if ((memberName == "card_no_3")) {
											System.Nullable<long> nullable13 = default(System.Nullable<long>);
											nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_3");
											if (nullable13.HasValue) {
												result.card_no_3 = nullable13;
											}
										}
										else {
											if ((memberName == "card_no_2")) {
												System.Nullable<long> nullable14 = default(System.Nullable<long>);
												nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_2");
												if (nullable14.HasValue) {
													result.card_no_2 = nullable14;
												}
											}
											else {
												if ((memberName == "card_no_1")) {
													System.Nullable<long> nullable15 = default(System.Nullable<long>);
													nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject), "System.Nullable`1[System.Int64] card_no_1");
													if (nullable15.HasValue) {
														result.card_no_1 = nullable15;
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
