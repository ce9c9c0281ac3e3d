namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MProgramTheater_MProgramTheaterObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[]> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[]> _serializer2;
		
		private MessagePackSerializer<int[]> _serializer3;
		
		private MessagePackSerializer<int> _serializer4;
		
		public Comm_Core_Api_GenericObjects_Master_MProgramTheater_MProgramTheaterObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[]>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[]>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<int[]>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<int>(schema4);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject objectTree) {
			packer.PackMapHeader(9);
			this._serializer0.PackTo(packer, "cast_detail_ids");
			this._serializer1.PackTo(packer, objectTree.cast_detail_ids);
			this._serializer0.PackTo(packer, "cast_formal_card_ids");
			this._serializer2.PackTo(packer, objectTree.cast_formal_card_ids);
			this._serializer0.PackTo(packer, "cast_types");
			this._serializer3.PackTo(packer, objectTree.cast_types);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer4.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "synopsis_body_id");
			this._serializer4.PackTo(packer, objectTree.synopsis_body_id);
			this._serializer0.PackTo(packer, "synopsis_title_id");
			this._serializer4.PackTo(packer, objectTree.synopsis_title_id);
			this._serializer0.PackTo(packer, "theater_id");
			this._serializer4.PackTo(packer, objectTree.theater_id);
			this._serializer0.PackTo(packer, "ticket_consume_num");
			this._serializer4.PackTo(packer, objectTree.ticket_consume_num);
			this._serializer0.PackTo(packer, "ticket_item_id");
			this._serializer4.PackTo(packer, objectTree.ticket_item_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject);
			result = new Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[]);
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
					result.cast_detail_ids = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[]);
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
					result.cast_formal_card_ids = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				int[] nullable2 = default(int[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer3.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.cast_types = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 program_id");
				}
				if (nullable3.HasValue) {
					result.program_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 synopsis_body_id");
				}
				if (nullable4.HasValue) {
					result.synopsis_body_id = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 synopsis_title_id");
				}
				if (nullable5.HasValue) {
					result.synopsis_title_id = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 theater_id");
				}
				if (nullable6.HasValue) {
					result.theater_id = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable7 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 ticket_consume_num");
				}
				if (nullable7.HasValue) {
					result.ticket_consume_num = nullable7.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable8 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 ticket_item_id");
				}
				if (nullable8.HasValue) {
					result.ticket_item_id = nullable8.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "ticket_item_id")) {
						System.Nullable<int> nullable9 = default(System.Nullable<int>);
						nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 ticket_item_id");
						if (nullable9.HasValue) {
							result.ticket_item_id = nullable9.Value;
						}
					}
					else {
						if ((memberName == "ticket_consume_num")) {
							System.Nullable<int> nullable10 = default(System.Nullable<int>);
							nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 ticket_consume_num");
							if (nullable10.HasValue) {
								result.ticket_consume_num = nullable10.Value;
							}
						}
						else {
							if ((memberName == "theater_id")) {
								System.Nullable<int> nullable11 = default(System.Nullable<int>);
								nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 theater_id");
								if (nullable11.HasValue) {
									result.theater_id = nullable11.Value;
								}
							}
							else {
								if ((memberName == "synopsis_title_id")) {
									System.Nullable<int> nullable12 = default(System.Nullable<int>);
									nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 synopsis_title_id");
									if (nullable12.HasValue) {
										result.synopsis_title_id = nullable12.Value;
									}
								}
								else {
									if ((memberName == "synopsis_body_id")) {
										System.Nullable<int> nullable13 = default(System.Nullable<int>);
										nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 synopsis_body_id");
										if (nullable13.HasValue) {
											result.synopsis_body_id = nullable13.Value;
										}
									}
									else {
										if ((memberName == "program_id")) {
											System.Nullable<int> nullable14 = default(System.Nullable<int>);
											nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.MProgramTheaterObject), "Int32 program_id");
											if (nullable14.HasValue) {
												result.program_id = nullable14.Value;
											}
										}
										else {
											if ((memberName == "cast_types")) {
												int[] nullable15 = default(int[]);
												if ((unpacker.Read() == false)) {
													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
												}
												if (((unpacker.IsArrayHeader == false) 
															&& (unpacker.IsMapHeader == false))) {
													nullable15 = this._serializer3.UnpackFrom(unpacker);
												}
												else {
													MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
													subtreeUnpacker2 = unpacker.ReadSubtree();
													try {
														nullable15 = this._serializer3.UnpackFrom(subtreeUnpacker2);
													}
													finally {
														if ((subtreeUnpacker2 != null)) {
															subtreeUnpacker2.Dispose();
														}
													}
												}
												if ((nullable15 != null)) {
													result.cast_types = nullable15;
												}
											}
											else {
												if ((memberName == "cast_formal_card_ids")) {
													Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[] nullable16 = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastFormalCardIds.CastFormalCardIdsObject[]);
													if ((unpacker.Read() == false)) {
														throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
													}
													if (((unpacker.IsArrayHeader == false) 
																&& (unpacker.IsMapHeader == false))) {
														nullable16 = this._serializer2.UnpackFrom(unpacker);
													}
													else {
														MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
														subtreeUnpacker3 = unpacker.ReadSubtree();
														try {
															nullable16 = this._serializer2.UnpackFrom(subtreeUnpacker3);
														}
														finally {
															if ((subtreeUnpacker3 != null)) {
																subtreeUnpacker3.Dispose();
															}
														}
													}
													if ((nullable16 != null)) {
														result.cast_formal_card_ids = nullable16;
													}
												}
												else {
													if ((memberName == "cast_detail_ids")) {
														Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[] nullable17 = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject[]);
														if ((unpacker.Read() == false)) {
															throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
														}
														if (((unpacker.IsArrayHeader == false) 
																	&& (unpacker.IsMapHeader == false))) {
															nullable17 = this._serializer1.UnpackFrom(unpacker);
														}
														else {
															MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
															subtreeUnpacker4 = unpacker.ReadSubtree();
															try {
																nullable17 = this._serializer1.UnpackFrom(subtreeUnpacker4);
															}
															finally {
																if ((subtreeUnpacker4 != null)) {
																	subtreeUnpacker4.Dispose();
																}
															}
														}
														if ((nullable17 != null)) {
															result.cast_detail_ids = nullable17;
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
