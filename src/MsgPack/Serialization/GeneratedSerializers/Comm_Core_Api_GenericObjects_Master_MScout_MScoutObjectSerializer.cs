namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MScout_MScoutObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer1;
		
		private MessagePackSerializer<int[]> _serializer2;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer3;
		
		private MessagePackSerializer<int> _serializer4;
		
		public Comm_Core_Api_GenericObjects_Master_MScout_MScoutObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<int[]>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<int>(schema4);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject objectTree) {
			packer.PackMapHeader(23);
			this._serializer0.PackTo(packer, "banner_url");
			this._serializer0.PackTo(packer, objectTree.banner_url);
			this._serializer0.PackTo(packer, "banner_url_detail");
			this._serializer0.PackTo(packer, objectTree.banner_url_detail);
			this._serializer0.PackTo(packer, "bonus_continuously");
			this._serializer1.PackTo(packer, objectTree.bonus_continuously);
			this._serializer0.PackTo(packer, "bonus_once");
			this._serializer1.PackTo(packer, objectTree.bonus_once);
			this._serializer0.PackTo(packer, "card_resources");
			this._serializer2.PackTo(packer, objectTree.card_resources);
			this._serializer0.PackTo(packer, "consume_continuously");
			this._serializer3.PackTo(packer, objectTree.consume_continuously);
			this._serializer0.PackTo(packer, "consume_once");
			this._serializer3.PackTo(packer, objectTree.consume_once);
			this._serializer0.PackTo(packer, "early_ed_date");
			this._serializer0.PackTo(packer, objectTree.early_ed_date);
			this._serializer0.PackTo(packer, "ed_date");
			this._serializer0.PackTo(packer, objectTree.ed_date);
			this._serializer0.PackTo(packer, "free_continuously_times");
			this._serializer3.PackTo(packer, objectTree.free_continuously_times);
			this._serializer0.PackTo(packer, "purchase_consume");
			this._serializer3.PackTo(packer, objectTree.purchase_consume);
			this._serializer0.PackTo(packer, "scout_explanation_id");
			this._serializer3.PackTo(packer, objectTree.scout_explanation_id);
			this._serializer0.PackTo(packer, "scout_id");
			this._serializer4.PackTo(packer, objectTree.scout_id);
			this._serializer0.PackTo(packer, "scout_name_id");
			this._serializer4.PackTo(packer, objectTree.scout_name_id);
			this._serializer0.PackTo(packer, "scout_resource_no");
			this._serializer4.PackTo(packer, objectTree.scout_resource_no);
			this._serializer0.PackTo(packer, "scout_type");
			this._serializer4.PackTo(packer, objectTree.scout_type);
			this._serializer0.PackTo(packer, "sort_no");
			this._serializer4.PackTo(packer, objectTree.sort_no);
			this._serializer0.PackTo(packer, "ticket_consume_num1");
			this._serializer3.PackTo(packer, objectTree.ticket_consume_num1);
			this._serializer0.PackTo(packer, "ticket_consume_num2");
			this._serializer3.PackTo(packer, objectTree.ticket_consume_num2);
			this._serializer0.PackTo(packer, "ticket_consume_num3");
			this._serializer3.PackTo(packer, objectTree.ticket_consume_num3);
			this._serializer0.PackTo(packer, "ticket_item_id1");
			this._serializer3.PackTo(packer, objectTree.ticket_item_id1);
			this._serializer0.PackTo(packer, "ticket_item_id2");
			this._serializer3.PackTo(packer, objectTree.ticket_item_id2);
			this._serializer0.PackTo(packer, "ticket_item_id3");
			this._serializer3.PackTo(packer, objectTree.ticket_item_id3);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject result = default(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject);
			result = new Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String banner_url");
				}
				if ((nullable0 != null)) {
					result.banner_url = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String banner_url_detail");
				}
				if ((nullable1 != null)) {
					result.banner_url_detail = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable2 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.bonus_continuously = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable3 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable3 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable3 = this._serializer1.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable3 != null)) {
					result.bonus_once = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				int[] nullable4 = default(int[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable4 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable4 = this._serializer2.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable4 != null)) {
					result.card_resources = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] consume_continuously");
				}
				if (nullable5.HasValue) {
					result.consume_continuously = nullable5;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable6 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] consume_once");
				}
				if (nullable6.HasValue) {
					result.consume_once = nullable6;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable7 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String early_ed_date");
				}
				if ((nullable7 != null)) {
					result.early_ed_date = nullable7;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable8 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String ed_date");
				}
				if ((nullable8 != null)) {
					result.ed_date = nullable8;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable9 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] free_continuously_times");
				}
				if (nullable9.HasValue) {
					result.free_continuously_times = nullable9;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable10 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] purchase_consume");
				}
				if (nullable10.HasValue) {
					result.purchase_consume = nullable10;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable11 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] scout_explanation_id");
				}
				if (nullable11.HasValue) {
					result.scout_explanation_id = nullable11;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable12 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_id");
				}
				if (nullable12.HasValue) {
					result.scout_id = nullable12.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable13 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_name_id");
				}
				if (nullable13.HasValue) {
					result.scout_name_id = nullable13.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable14 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_resource_no");
				}
				if (nullable14.HasValue) {
					result.scout_resource_no = nullable14.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable15 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_type");
				}
				if (nullable15.HasValue) {
					result.scout_type = nullable15.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable16 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable16 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 sort_no");
				}
				if (nullable16.HasValue) {
					result.sort_no = nullable16.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable17 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable17 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num1");
				}
				if (nullable17.HasValue) {
					result.ticket_consume_num1 = nullable17;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable18 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num2");
				}
				if (nullable18.HasValue) {
					result.ticket_consume_num2 = nullable18;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable19 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable19 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num3");
				}
				if (nullable19.HasValue) {
					result.ticket_consume_num3 = nullable19;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable20 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable20 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id1");
				}
				if (nullable20.HasValue) {
					result.ticket_item_id1 = nullable20;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable21 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id2");
				}
				if (nullable21.HasValue) {
					result.ticket_item_id2 = nullable21;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable22 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable22 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id3");
				}
				if (nullable22.HasValue) {
					result.ticket_item_id3 = nullable22;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "ticket_item_id3")) {
						System.Nullable<int> nullable23 = default(System.Nullable<int>);
						nullable23 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id3");
						if (nullable23.HasValue) {
							result.ticket_item_id3 = nullable23;
						}
					}
					else {
						if ((memberName == "ticket_item_id2")) {
							System.Nullable<int> nullable24 = default(System.Nullable<int>);
							nullable24 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id2");
							if (nullable24.HasValue) {
								result.ticket_item_id2 = nullable24;
							}
						}
						else {
							if ((memberName == "ticket_item_id1")) {
								System.Nullable<int> nullable25 = default(System.Nullable<int>);
								nullable25 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_item_id1");
								if (nullable25.HasValue) {
									result.ticket_item_id1 = nullable25;
								}
							}
							else {
								if ((memberName == "ticket_consume_num3")) {
									System.Nullable<int> nullable26 = default(System.Nullable<int>);
									nullable26 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num3");
									if (nullable26.HasValue) {
										result.ticket_consume_num3 = nullable26;
									}
								}
								else {
									if ((memberName == "ticket_consume_num2")) {
										System.Nullable<int> nullable27 = default(System.Nullable<int>);
										nullable27 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num2");
										if (nullable27.HasValue) {
											result.ticket_consume_num2 = nullable27;
										}
									}
									else {
										if ((memberName == "ticket_consume_num1")) {
											System.Nullable<int> nullable28 = default(System.Nullable<int>);
											nullable28 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] ticket_consume_num1");
											if (nullable28.HasValue) {
												result.ticket_consume_num1 = nullable28;
											}
										}
										else {
											if ((memberName == "sort_no")) {
												System.Nullable<int> nullable29 = default(System.Nullable<int>);
												nullable29 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 sort_no");
												if (nullable29.HasValue) {
													result.sort_no = nullable29.Value;
												}
											}
											else {
												if ((memberName == "scout_type")) {
													System.Nullable<int> nullable30 = default(System.Nullable<int>);
													nullable30 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_type");
													if (nullable30.HasValue) {
														result.scout_type = nullable30.Value;
													}
												}
												else {
													if ((memberName == "scout_resource_no")) {
														System.Nullable<int> nullable31 = default(System.Nullable<int>);
														nullable31 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_resource_no");
														if (nullable31.HasValue) {
															result.scout_resource_no = nullable31.Value;
														}
													}
													else {
														if ((memberName == "scout_name_id")) {
															System.Nullable<int> nullable32 = default(System.Nullable<int>);
															nullable32 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_name_id");
															if (nullable32.HasValue) {
																result.scout_name_id = nullable32.Value;
															}
														}
														else {
															if ((memberName == "scout_id")) {
																System.Nullable<int> nullable33 = default(System.Nullable<int>);
																nullable33 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "Int32 scout_id");
																if (nullable33.HasValue) {
																	result.scout_id = nullable33.Value;
																}
															}
															else {
																if ((memberName == "scout_explanation_id")) {
																	System.Nullable<int> nullable34 = default(System.Nullable<int>);
																	nullable34 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] scout_explanation_id");
																	if (nullable34.HasValue) {
																		result.scout_explanation_id = nullable34;
																	}
																}
																else {
																	if ((memberName == "purchase_consume")) {
																		System.Nullable<int> nullable35 = default(System.Nullable<int>);
																		nullable35 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] purchase_consume");
																		if (nullable35.HasValue) {
																			result.purchase_consume = nullable35;
																		}
																	}
																	else {
																		if ((memberName == "free_continuously_times")) {
																			System.Nullable<int> nullable36 = default(System.Nullable<int>);
																			nullable36 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] free_continuously_times");
																			if (nullable36.HasValue) {
																				result.free_continuously_times = nullable36;
																			}
																		}
																		else {
																			if ((memberName == "ed_date")) {
																				string nullable37 = default(string);
																				nullable37 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String ed_date");
																				if ((nullable37 != null)) {
																					result.ed_date = nullable37;
																				}
																			}
																			else {
																				if ((memberName == "early_ed_date")) {
																					string nullable38 = default(string);
																					nullable38 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String early_ed_date");
																					if ((nullable38 != null)) {
																						result.early_ed_date = nullable38;
																					}
																				}
																				else {
																					if ((memberName == "consume_once")) {
																						System.Nullable<int> nullable39 = default(System.Nullable<int>);
																						nullable39 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] consume_once");
																						if (nullable39.HasValue) {
																							result.consume_once = nullable39;
																						}
																					}
																					else {
																						if ((memberName == "consume_continuously")) {
																							System.Nullable<int> nullable40 = default(System.Nullable<int>);
																							nullable40 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.Nullable`1[System.Int32] consume_continuously");
																							if (nullable40.HasValue) {
																								result.consume_continuously = nullable40;
																							}
																						}
																						else {
																							if ((memberName == "card_resources")) {
																								int[] nullable41 = default(int[]);
																								if ((unpacker.Read() == false)) {
																									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																								}
																								if (((unpacker.IsArrayHeader == false) 
																											&& (unpacker.IsMapHeader == false))) {
																									nullable41 = this._serializer2.UnpackFrom(unpacker);
																								}
																								else {
																									MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
																									subtreeUnpacker2 = unpacker.ReadSubtree();
																									try {
																										nullable41 = this._serializer2.UnpackFrom(subtreeUnpacker2);
																									}
																									finally {
																										if ((subtreeUnpacker2 != null)) {
																											subtreeUnpacker2.Dispose();
																										}
																									}
																								}
																								if ((nullable41 != null)) {
																									result.card_resources = nullable41;
																								}
																							}
																							else {
																								if ((memberName == "bonus_once")) {
																									Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable42 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
																									if ((unpacker.Read() == false)) {
																										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																									}
																									if (((unpacker.IsArrayHeader == false) 
																												&& (unpacker.IsMapHeader == false))) {
																										nullable42 = this._serializer1.UnpackFrom(unpacker);
																									}
																									else {
																										MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
																										subtreeUnpacker3 = unpacker.ReadSubtree();
																										try {
																											nullable42 = this._serializer1.UnpackFrom(subtreeUnpacker3);
																										}
																										finally {
																											if ((subtreeUnpacker3 != null)) {
																												subtreeUnpacker3.Dispose();
																											}
																										}
																									}
																									if ((nullable42 != null)) {
																										result.bonus_once = nullable42;
																									}
																								}
																								else {
																									if ((memberName == "bonus_continuously")) {
																										Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable43 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
																										if ((unpacker.Read() == false)) {
																											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
																										}
																										if (((unpacker.IsArrayHeader == false) 
																													&& (unpacker.IsMapHeader == false))) {
																											nullable43 = this._serializer1.UnpackFrom(unpacker);
																										}
																										else {
																											MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
																											subtreeUnpacker4 = unpacker.ReadSubtree();
																											try {
																												nullable43 = this._serializer1.UnpackFrom(subtreeUnpacker4);
																											}
																											finally {
																												if ((subtreeUnpacker4 != null)) {
																													subtreeUnpacker4.Dispose();
																												}
																											}
																										}
																										if ((nullable43 != null)) {
																											result.bonus_continuously = nullable43;
																										}
																									}
																									else {
																										if ((memberName == "banner_url_detail")) {
																											string nullable44 = default(string);
																											nullable44 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String banner_url_detail");
																											if ((nullable44 != null)) {
																												result.banner_url_detail = nullable44;
																											}
																										}
																										else {
																											if ((memberName == "banner_url")) {
																												string nullable45 = default(string);
																												nullable45 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MScout.MScoutObject), "System.String banner_url");
																												if ((nullable45 != null)) {
																													result.banner_url = nullable45;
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
