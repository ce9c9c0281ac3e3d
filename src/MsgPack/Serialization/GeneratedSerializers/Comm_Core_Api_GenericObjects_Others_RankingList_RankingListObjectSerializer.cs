namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Others_RankingList_RankingListObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[]> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[]> _serializer2;
		
		private MessagePackSerializer<long> _serializer3;
		
		private MessagePackSerializer<uint> _serializer4;
		
		private MessagePackSerializer<int> _serializer5;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer6;
		
		private MessagePackSerializer<int[]> _serializer7;
		
		public Comm_Core_Api_GenericObjects_Others_RankingList_RankingListObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[]>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[]>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<long>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<uint>(schema4);
			MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<int>(schema5);
			MsgPack.Serialization.PolymorphismSchema schema6 = default(MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<System.Nullable<int>>(schema6);
			MsgPack.Serialization.PolymorphismSchema schema7 = default(MsgPack.Serialization.PolymorphismSchema);
			schema7 = null;
			this._serializer7 = context.GetSerializer<int[]>(schema7);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject objectTree) {
			packer.PackMapHeader(14);
			this._serializer0.PackTo(packer, "deck_favorite");
			this._serializer1.PackTo(packer, objectTree.deck_favorite);
			this._serializer0.PackTo(packer, "deck_performance");
			this._serializer2.PackTo(packer, objectTree.deck_performance);
			this._serializer0.PackTo(packer, "event_point");
			this._serializer3.PackTo(packer, objectTree.event_point);
			this._serializer0.PackTo(packer, "event_ranking");
			this._serializer4.PackTo(packer, objectTree.event_ranking);
			this._serializer0.PackTo(packer, "in_date");
			this._serializer0.PackTo(packer, objectTree.in_date);
			this._serializer0.PackTo(packer, "last_access_date");
			this._serializer0.PackTo(packer, objectTree.last_access_date);
			this._serializer0.PackTo(packer, "player_id");
			this._serializer4.PackTo(packer, objectTree.player_id);
			this._serializer0.PackTo(packer, "player_name");
			this._serializer0.PackTo(packer, objectTree.player_name);
			this._serializer0.PackTo(packer, "player_rank");
			this._serializer5.PackTo(packer, objectTree.player_rank);
			this._serializer0.PackTo(packer, "public_id");
			this._serializer4.PackTo(packer, objectTree.public_id);
			this._serializer0.PackTo(packer, "self_introduction");
			this._serializer0.PackTo(packer, objectTree.self_introduction);
			this._serializer0.PackTo(packer, "title_id");
			this._serializer5.PackTo(packer, objectTree.title_id);
			this._serializer0.PackTo(packer, "title_id2");
			this._serializer6.PackTo(packer, objectTree.title_id2);
			this._serializer0.PackTo(packer, "title_id_list");
			this._serializer7.PackTo(packer, objectTree.title_id_list);
		}
		
		protected override Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject result = default(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject);
			result = new Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable0 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable0 != null)) {
					result.deck_favorite = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.deck_performance = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable2 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int64 event_point");
				}
				if (nullable2.HasValue) {
					result.event_point = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 event_ranking");
				}
				if (nullable3.HasValue) {
					result.event_ranking = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable4 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String in_date");
				}
				if ((nullable4 != null)) {
					result.in_date = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String last_access_date");
				}
				if ((nullable5 != null)) {
					result.last_access_date = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable6 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 player_id");
				}
				if (nullable6.HasValue) {
					result.player_id = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable7 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String player_name");
				}
				if ((nullable7 != null)) {
					result.player_name = nullable7;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int32 player_rank");
				}
				if (nullable8.HasValue) {
					result.player_rank = nullable8.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable9 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 public_id");
				}
				if (nullable9.HasValue) {
					result.public_id = nullable9.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable10 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String self_introduction");
				}
				if ((nullable10 != null)) {
					result.self_introduction = nullable10;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable11 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int32 title_id");
				}
				if (nullable11.HasValue) {
					result.title_id = nullable11.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable12 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.Nullable`1[System.Int32] title_id2");
				}
				if (nullable12.HasValue) {
					result.title_id2 = nullable12;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				int[] nullable13 = default(int[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(13);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable13 = this._serializer7.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable13 = this._serializer7.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable13 != null)) {
					result.title_id_list = nullable13;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "title_id_list")) {
						int[] nullable14 = default(int[]);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable14 = this._serializer7.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
							subtreeUnpacker2 = unpacker.ReadSubtree();
							try {
								nullable14 = this._serializer7.UnpackFrom(subtreeUnpacker2);
							}
							finally {
								if ((subtreeUnpacker2 != null)) {
									subtreeUnpacker2.Dispose();
								}
							}
						}
						if ((nullable14 != null)) {
							result.title_id_list = nullable14;
						}
					}
					else {
						if ((memberName == "title_id2")) {
							System.Nullable<int> nullable15 = default(System.Nullable<int>);
							nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.Nullable`1[System.Int32] title_id2");
							if (nullable15.HasValue) {
								result.title_id2 = nullable15;
							}
						}
						else {
							if ((memberName == "title_id")) {
								System.Nullable<int> nullable16 = default(System.Nullable<int>);
								nullable16 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int32 title_id");
								if (nullable16.HasValue) {
									result.title_id = nullable16.Value;
								}
							}
							else {
								if ((memberName == "self_introduction")) {
									string nullable17 = default(string);
									nullable17 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String self_introduction");
									if ((nullable17 != null)) {
										result.self_introduction = nullable17;
									}
								}
								else {
									if ((memberName == "public_id")) {
										System.Nullable<uint> nullable18 = default(System.Nullable<uint>);
										nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 public_id");
										if (nullable18.HasValue) {
											result.public_id = nullable18.Value;
										}
									}
									else {
										if ((memberName == "player_rank")) {
											System.Nullable<int> nullable19 = default(System.Nullable<int>);
											nullable19 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int32 player_rank");
											if (nullable19.HasValue) {
												result.player_rank = nullable19.Value;
											}
										}
										else {
											if ((memberName == "player_name")) {
												string nullable20 = default(string);
												nullable20 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String player_name");
												if ((nullable20 != null)) {
													result.player_name = nullable20;
												}
											}
											else {
												if ((memberName == "player_id")) {
													System.Nullable<uint> nullable21 = default(System.Nullable<uint>);
													nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 player_id");
													if (nullable21.HasValue) {
														result.player_id = nullable21.Value;
													}
												}
												else {
													if ((memberName == "last_access_date")) {
														string nullable22 = default(string);
														nullable22 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String last_access_date");
														if ((nullable22 != null)) {
															result.last_access_date = nullable22;
														}
													}
													else {
														if ((memberName == "in_date")) {
															string nullable23 = default(string);
															nullable23 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "System.String in_date");
															if ((nullable23 != null)) {
																result.in_date = nullable23;
															}
														}
														else {
															if ((memberName == "event_ranking")) {
																System.Nullable<uint> nullable24 = default(System.Nullable<uint>);
																nullable24 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "UInt32 event_ranking");
																if (nullable24.HasValue) {
																	result.event_ranking = nullable24.Value;
																}
															}
															else {
																if ((memberName == "event_point")) {
																	System.Nullable<long> nullable25 = default(System.Nullable<long>);
																	nullable25 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject), "Int64 event_point");
																	if (nullable25.HasValue) {
																		result.event_point = nullable25.Value;
																	}
																}
																else {
																	if ((memberName == "deck_performance")) {
																		Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[] nullable26 = default(Comm.Core.Api.GenericObjects.Others.RankingList.DeckPerformance.DeckPerformanceObject[]);
																		if ((unpacker.Read() == false)) {
																			throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																		}
																		if (((unpacker.IsArrayHeader == false) 
																					&& (unpacker.IsMapHeader == false))) {
																			nullable26 = this._serializer2.UnpackFrom(unpacker);
																		}
																		else {
																			MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
																			subtreeUnpacker3 = unpacker.ReadSubtree();
																			try {
																				nullable26 = this._serializer2.UnpackFrom(subtreeUnpacker3);
																			}
																			finally {
																				if ((subtreeUnpacker3 != null)) {
																					subtreeUnpacker3.Dispose();
																				}
																			}
																		}
																		if ((nullable26 != null)) {
																			result.deck_performance = nullable26;
																		}
																	}
																	else {
																		if ((memberName == "deck_favorite")) {
																			Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[] nullable27 = default(Comm.Core.Api.GenericObjects.Others.RankingList.DeckFavorite.DeckFavoriteObject[]);
																			if ((unpacker.Read() == false)) {
																				throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																			}
																			if (((unpacker.IsArrayHeader == false) 
																						&& (unpacker.IsMapHeader == false))) {
																				nullable27 = this._serializer1.UnpackFrom(unpacker);
																			}
																			else {
																				MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
																				subtreeUnpacker4 = unpacker.ReadSubtree();
																				try {
																					nullable27 = this._serializer1.UnpackFrom(subtreeUnpacker4);
																				}
																				finally {
																					if ((subtreeUnpacker4 != null)) {
																						subtreeUnpacker4.Dispose();
																					}
																				}
																			}
																			if ((nullable27 != null)) {
																				result.deck_favorite = nullable27;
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
