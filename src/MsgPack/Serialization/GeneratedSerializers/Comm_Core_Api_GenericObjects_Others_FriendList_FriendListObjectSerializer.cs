namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]> _serializer3;
		
		private MessagePackSerializer<int> _serializer4;
		
		private MessagePackSerializer<uint> _serializer5;
		
		private MessagePackSerializer<int[]> _serializer6;
		
		public Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<int>(schema4);
			MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<uint>(schema5);
			MsgPack.Serialization.PolymorphismSchema schema6 = default(MsgPack.Serialization.PolymorphismSchema);
			schema6 = null;
			this._serializer6 = context.GetSerializer<int[]>(schema6);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject objectTree) {
			packer.PackMapHeader(17);
			this._serializer0.PackTo(packer, "add_friend_point");
			this._serializer1.PackTo(packer, objectTree.add_friend_point);
			this._serializer0.PackTo(packer, "deck_favorite");
			this._serializer2.PackTo(packer, objectTree.deck_favorite);
			this._serializer0.PackTo(packer, "deck_performance");
			this._serializer3.PackTo(packer, objectTree.deck_performance);
			this._serializer0.PackTo(packer, "flower_active_flag");
			this._serializer4.PackTo(packer, objectTree.flower_active_flag);
			this._serializer0.PackTo(packer, "friend_in_date");
			this._serializer0.PackTo(packer, objectTree.friend_in_date);
			this._serializer0.PackTo(packer, "friend_request_passive_in_date");
			this._serializer0.PackTo(packer, objectTree.friend_request_passive_in_date);
			this._serializer0.PackTo(packer, "in_date");
			this._serializer0.PackTo(packer, objectTree.in_date);
			this._serializer0.PackTo(packer, "last_access_date");
			this._serializer0.PackTo(packer, objectTree.last_access_date);
			this._serializer0.PackTo(packer, "new_flag");
			this._serializer4.PackTo(packer, objectTree.new_flag);
			this._serializer0.PackTo(packer, "player_id");
			this._serializer5.PackTo(packer, objectTree.player_id);
			this._serializer0.PackTo(packer, "player_name");
			this._serializer0.PackTo(packer, objectTree.player_name);
			this._serializer0.PackTo(packer, "player_rank");
			this._serializer4.PackTo(packer, objectTree.player_rank);
			this._serializer0.PackTo(packer, "public_id");
			this._serializer5.PackTo(packer, objectTree.public_id);
			this._serializer0.PackTo(packer, "self_introduction");
			this._serializer0.PackTo(packer, objectTree.self_introduction);
			this._serializer0.PackTo(packer, "title_id");
			this._serializer4.PackTo(packer, objectTree.title_id);
			this._serializer0.PackTo(packer, "title_id2");
			this._serializer1.PackTo(packer, objectTree.title_id2);
			this._serializer0.PackTo(packer, "title_id_list");
			this._serializer6.PackTo(packer, objectTree.title_id_list);
		}
		
		protected override Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject result = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject);
			result = new Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.Nullable`1[System.Int32] add_friend_point");
				}
				if (nullable0.HasValue) {
					result.add_friend_point = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.deck_favorite = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[] nullable2 = default(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer3.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.deck_performance = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 flower_active_flag");
				}
				if (nullable3.HasValue) {
					result.flower_active_flag = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable4 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String friend_in_date");
				}
				if ((nullable4 != null)) {
					result.friend_in_date = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable5 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String friend_request_passive_in_date");
				}
				if ((nullable5 != null)) {
					result.friend_request_passive_in_date = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable6 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String in_date");
				}
				if ((nullable6 != null)) {
					result.in_date = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable7 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String last_access_date");
				}
				if ((nullable7 != null)) {
					result.last_access_date = nullable7;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 new_flag");
				}
				if (nullable8.HasValue) {
					result.new_flag = nullable8.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable9 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "UInt32 player_id");
				}
				if (nullable9.HasValue) {
					result.player_id = nullable9.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable10 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String player_name");
				}
				if ((nullable10 != null)) {
					result.player_name = nullable10;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable11 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 player_rank");
				}
				if (nullable11.HasValue) {
					result.player_rank = nullable11.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable12 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "UInt32 public_id");
				}
				if (nullable12.HasValue) {
					result.public_id = nullable12.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable13 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String self_introduction");
				}
				if ((nullable13 != null)) {
					result.self_introduction = nullable13;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable14 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 title_id");
				}
				if (nullable14.HasValue) {
					result.title_id = nullable14.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable15 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.Nullable`1[System.Int32] title_id2");
				}
				if (nullable15.HasValue) {
					result.title_id2 = nullable15;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				int[] nullable16 = default(int[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(16);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable16 = this._serializer6.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable16 = this._serializer6.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable16 != null)) {
					result.title_id_list = nullable16;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "title_id_list")) {
						int[] nullable17 = default(int[]);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable17 = this._serializer6.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
							subtreeUnpacker2 = unpacker.ReadSubtree();
							try {
								nullable17 = this._serializer6.UnpackFrom(subtreeUnpacker2);
							}
							finally {
								if ((subtreeUnpacker2 != null)) {
									subtreeUnpacker2.Dispose();
								}
							}
						}
						if ((nullable17 != null)) {
							result.title_id_list = nullable17;
						}
					}
					else {
						if ((memberName == "title_id2")) {
							System.Nullable<int> nullable18 = default(System.Nullable<int>);
							nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.Nullable`1[System.Int32] title_id2");
							if (nullable18.HasValue) {
								result.title_id2 = nullable18;
							}
						}
						else {
							if ((memberName == "title_id")) {
								System.Nullable<int> nullable19 = default(System.Nullable<int>);
								nullable19 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 title_id");
								if (nullable19.HasValue) {
									result.title_id = nullable19.Value;
								}
							}
							else {
								if ((memberName == "self_introduction")) {
									string nullable20 = default(string);
									nullable20 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String self_introduction");
									if ((nullable20 != null)) {
										result.self_introduction = nullable20;
									}
								}
								else {
									if ((memberName == "public_id")) {
										System.Nullable<uint> nullable21 = default(System.Nullable<uint>);
										nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "UInt32 public_id");
										if (nullable21.HasValue) {
											result.public_id = nullable21.Value;
										}
									}
									else {
										if ((memberName == "player_rank")) {
											System.Nullable<int> nullable22 = default(System.Nullable<int>);
											nullable22 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 player_rank");
											if (nullable22.HasValue) {
												result.player_rank = nullable22.Value;
											}
										}
										else {
											if ((memberName == "player_name")) {
												string nullable23 = default(string);
												nullable23 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String player_name");
												if ((nullable23 != null)) {
													result.player_name = nullable23;
												}
											}
											else {
												if ((memberName == "player_id")) {
													System.Nullable<uint> nullable24 = default(System.Nullable<uint>);
													nullable24 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "UInt32 player_id");
													if (nullable24.HasValue) {
														result.player_id = nullable24.Value;
													}
												}
												else {
													if ((memberName == "new_flag")) {
														System.Nullable<int> nullable25 = default(System.Nullable<int>);
														nullable25 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 new_flag");
														if (nullable25.HasValue) {
															result.new_flag = nullable25.Value;
														}
													}
													else {
														if ((memberName == "last_access_date")) {
															string nullable26 = default(string);
															nullable26 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String last_access_date");
															if ((nullable26 != null)) {
																result.last_access_date = nullable26;
															}
														}
														else {
															if ((memberName == "in_date")) {
																string nullable27 = default(string);
																nullable27 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String in_date");
																if ((nullable27 != null)) {
																	result.in_date = nullable27;
																}
															}
															else {
																if ((memberName == "friend_request_passive_in_date")) {
																	string nullable28 = default(string);
																	nullable28 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String friend_request_passive_in_date");
																	if ((nullable28 != null)) {
																		result.friend_request_passive_in_date = nullable28;
																	}
																}
																else {
																	if ((memberName == "friend_in_date")) {
																		string nullable29 = default(string);
																		nullable29 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.String friend_in_date");
																		if ((nullable29 != null)) {
																			result.friend_in_date = nullable29;
																		}
																	}
																	else {
																		if ((memberName == "flower_active_flag")) {
																			System.Nullable<int> nullable30 = default(System.Nullable<int>);
																			nullable30 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "Int32 flower_active_flag");
																			if (nullable30.HasValue) {
																				result.flower_active_flag = nullable30.Value;
																			}
																		}
																		else {
																			if ((memberName == "deck_performance")) {
																				Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[] nullable31 = default(Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject[]);
																				if ((unpacker.Read() == false)) {
																					throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																				}
																				if (((unpacker.IsArrayHeader == false) 
																							&& (unpacker.IsMapHeader == false))) {
																					nullable31 = this._serializer3.UnpackFrom(unpacker);
																				}
																				else {
																					MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
																					subtreeUnpacker3 = unpacker.ReadSubtree();
																					try {
																						nullable31 = this._serializer3.UnpackFrom(subtreeUnpacker3);
																					}
																					finally {
																						if ((subtreeUnpacker3 != null)) {
																							subtreeUnpacker3.Dispose();
																						}
																					}
																				}
																				if ((nullable31 != null)) {
																					result.deck_performance = nullable31;
																				}
																			}
																			else {
																				if ((memberName == "deck_favorite")) {
																					Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[] nullable32 = default(Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject[]);
																					if ((unpacker.Read() == false)) {
																						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																					}
																					if (((unpacker.IsArrayHeader == false) 
																								&& (unpacker.IsMapHeader == false))) {
																						nullable32 = this._serializer2.UnpackFrom(unpacker);
																					}
																					else {
																						MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
																						subtreeUnpacker4 = unpacker.ReadSubtree();
																						try {
																							nullable32 = this._serializer2.UnpackFrom(subtreeUnpacker4);
																						}
																						finally {
																							if ((subtreeUnpacker4 != null)) {
																								subtreeUnpacker4.Dispose();
																							}
																						}
																					}
																					if ((nullable32 != null)) {
																						result.deck_favorite = nullable32;
																					}
																				}
																				else {
																					if ((memberName == "add_friend_point")) {
																						System.Nullable<int> nullable33 = default(System.Nullable<int>);
																						nullable33 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject), "System.Nullable`1[System.Int32] add_friend_point");
																						if (nullable33.HasValue) {
																							result.add_friend_point = nullable33;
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
