namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Box_List_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Box.List.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[]> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]> _serializer3;
		
		public Comm_Core_Api_Box_List_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[]>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Box.List.Response.Main objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "expired_list");
			this._serializer1.PackTo(packer, objectTree.expired_list);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer2.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "u_box");
			this._serializer3.PackTo(packer, objectTree.u_box);
		}
		
		protected override Comm.Core.Api.Box.List.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Box.List.Response.Main result = default(Comm.Core.Api.Box.List.Response.Main);
			result = new Comm.Core.Api.Box.List.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[]);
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
					result.expired_list = nullable0;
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
					result.item_save_info = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] nullable2 = default(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]);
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
					result.u_box = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Box.List.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "u_box")) {
						Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[] nullable3 = default(Comm.Core.Api.GenericObjects.User.UBox.UBoxObject[]);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable3 = this._serializer3.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
							subtreeUnpacker2 = unpacker.ReadSubtree();
							try {
								nullable3 = this._serializer3.UnpackFrom(subtreeUnpacker2);
							}
							finally {
								if ((subtreeUnpacker2 != null)) {
									subtreeUnpacker2.Dispose();
								}
							}
						}
						if ((nullable3 != null)) {
							result.u_box = nullable3;
						}
					}
					else {
						if ((memberName == "item_save_info")) {
							Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable4 = this._serializer2.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
								subtreeUnpacker3 = unpacker.ReadSubtree();
								try {
									nullable4 = this._serializer2.UnpackFrom(subtreeUnpacker3);
								}
								finally {
									if ((subtreeUnpacker3 != null)) {
										subtreeUnpacker3.Dispose();
									}
								}
							}
							if ((nullable4 != null)) {
								result.item_save_info = nullable4;
							}
						}
						else {
							if ((memberName == "expired_list")) {
								Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[] nullable5 = default(Comm.Core.Api.GenericObjects.Others.BoxItemList.BoxItemListObject[]);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable5 = this._serializer1.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
									subtreeUnpacker4 = unpacker.ReadSubtree();
									try {
										nullable5 = this._serializer1.UnpackFrom(subtreeUnpacker4);
									}
									finally {
										if ((subtreeUnpacker4 != null)) {
											subtreeUnpacker4.Dispose();
										}
									}
								}
								if ((nullable5 != null)) {
									result.expired_list = nullable5;
								}
							}
							else {
								unpacker.Skip();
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
