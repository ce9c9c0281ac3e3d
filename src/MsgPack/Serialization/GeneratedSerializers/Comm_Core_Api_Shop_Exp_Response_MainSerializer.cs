namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Shop_Exp_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Shop.Exp.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
		
		private MessagePackSerializer<int> _serializer3;
		
		private MessagePackSerializer<Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject> _serializer4;
		
		public Comm_Core_Api_Shop_Exp_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<int>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject>(schema4);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Exp.Response.Main objectTree) {
			packer.PackMapHeader(7);
			this._serializer0.PackTo(packer, "event_point_achievement");
			this._serializer1.PackTo(packer, objectTree.event_point_achievement);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer2.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "loop_rank_up_flag");
			this._serializer3.PackTo(packer, objectTree.loop_rank_up_flag);
			this._serializer0.PackTo(packer, "rank_exp_story_open_flag");
			this._serializer3.PackTo(packer, objectTree.rank_exp_story_open_flag);
			this._serializer0.PackTo(packer, "rank_up");
			this._serializer1.PackTo(packer, objectTree.rank_up);
			this._serializer0.PackTo(packer, "rank_up_event_info");
			this._serializer4.PackTo(packer, objectTree.rank_up_event_info);
			this._serializer0.PackTo(packer, "rank_up_flag");
			this._serializer3.PackTo(packer, objectTree.rank_up_flag);
		}
		
		protected override Comm.Core.Api.Shop.Exp.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Shop.Exp.Response.Main result = default(Comm.Core.Api.Shop.Exp.Response.Main);
			result = new Comm.Core.Api.Shop.Exp.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable0 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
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
					result.event_point_achievement = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.item_save_info = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 loop_rank_up_flag");
				}
				if (nullable2.HasValue) {
					result.loop_rank_up_flag = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 rank_exp_story_open_flag");
				}
				if (nullable3.HasValue) {
					result.rank_exp_story_open_flag = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable4 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							nullable4 = this._serializer1.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((nullable4 != null)) {
					result.rank_up = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject nullable5 = default(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable5 = this._serializer4.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
						subtreeUnpacker3 = unpacker.ReadSubtree();
						try {
							nullable5 = this._serializer4.UnpackFrom(subtreeUnpacker3);
						}
						finally {
							if ((subtreeUnpacker3 != null)) {
								subtreeUnpacker3.Dispose();
							}
						}
					}
				}
				if ((nullable5 != null)) {
					result.rank_up_event_info = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 rank_up_flag");
				}
				if (nullable6.HasValue) {
					result.rank_up_flag = nullable6.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "rank_up_flag")) {
						System.Nullable<int> nullable7 = default(System.Nullable<int>);
						nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 rank_up_flag");
						if (nullable7.HasValue) {
							result.rank_up_flag = nullable7.Value;
						}
					}
					else {
						if ((memberName == "rank_up_event_info")) {
							Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject nullable8 = default(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable8 = this._serializer4.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
								subtreeUnpacker4 = unpacker.ReadSubtree();
								try {
									nullable8 = this._serializer4.UnpackFrom(subtreeUnpacker4);
								}
								finally {
									if ((subtreeUnpacker4 != null)) {
										subtreeUnpacker4.Dispose();
									}
								}
							}
							if ((nullable8 != null)) {
								result.rank_up_event_info = nullable8;
							}
						}
						else {
							if ((memberName == "rank_up")) {
								Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable9 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable9 = this._serializer1.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
									subtreeUnpacker5 = unpacker.ReadSubtree();
									try {
										nullable9 = this._serializer1.UnpackFrom(subtreeUnpacker5);
									}
									finally {
										if ((subtreeUnpacker5 != null)) {
											subtreeUnpacker5.Dispose();
										}
									}
								}
								if ((nullable9 != null)) {
									result.rank_up = nullable9;
								}
							}
							else {
								if ((memberName == "rank_exp_story_open_flag")) {
									System.Nullable<int> nullable10 = default(System.Nullable<int>);
									nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 rank_exp_story_open_flag");
									if (nullable10.HasValue) {
										result.rank_exp_story_open_flag = nullable10.Value;
									}
								}
								else {
									if ((memberName == "loop_rank_up_flag")) {
										System.Nullable<int> nullable11 = default(System.Nullable<int>);
										nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.Main), "Int32 loop_rank_up_flag");
										if (nullable11.HasValue) {
											result.loop_rank_up_flag = nullable11.Value;
										}
									}
									else {
										if ((memberName == "item_save_info")) {
											Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable12 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
											if ((unpacker.Read() == false)) {
												throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
											}
											if (((unpacker.IsArrayHeader == false) 
														&& (unpacker.IsMapHeader == false))) {
												nullable12 = this._serializer2.UnpackFrom(unpacker);
											}
											else {
												MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
												subtreeUnpacker6 = unpacker.ReadSubtree();
												try {
													nullable12 = this._serializer2.UnpackFrom(subtreeUnpacker6);
												}
												finally {
													if ((subtreeUnpacker6 != null)) {
														subtreeUnpacker6.Dispose();
													}
												}
											}
											if ((nullable12 != null)) {
												result.item_save_info = nullable12;
											}
										}
										else {
											if ((memberName == "event_point_achievement")) {
												Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable13 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
												if ((unpacker.Read() == false)) {
													throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
												}
												if (((unpacker.IsArrayHeader == false) 
															&& (unpacker.IsMapHeader == false))) {
													nullable13 = this._serializer1.UnpackFrom(unpacker);
												}
												else {
													MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
													subtreeUnpacker7 = unpacker.ReadSubtree();
													try {
														nullable13 = this._serializer1.UnpackFrom(subtreeUnpacker7);
													}
													finally {
														if ((subtreeUnpacker7 != null)) {
															subtreeUnpacker7.Dispose();
														}
													}
												}
												if ((nullable13 != null)) {
													result.event_point_achievement = nullable13;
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
