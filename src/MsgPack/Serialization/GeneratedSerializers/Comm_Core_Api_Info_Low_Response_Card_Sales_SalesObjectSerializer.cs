namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Sales_SalesObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, int>> _serializer1;
		
		public Comm_Core_Api_Info_Low_Response_Card_Sales_SalesObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Collections.Generic.Dictionary<int, int>>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "basic_val");
			this._serializer1.PackTo(packer, objectTree.basic_val);
			this._serializer0.PackTo(packer, "exclusive");
			this._serializer1.PackTo(packer, objectTree.exclusive);
			this._serializer0.PackTo(packer, "level_coefficient");
			this._serializer1.PackTo(packer, objectTree.level_coefficient);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject result = default(Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Collections.Generic.Dictionary<int, int> nullable0 = default(System.Collections.Generic.Dictionary<int, int>);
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
					result.basic_val = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Collections.Generic.Dictionary<int, int> nullable1 = default(System.Collections.Generic.Dictionary<int, int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.exclusive = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Collections.Generic.Dictionary<int, int> nullable2 = default(System.Collections.Generic.Dictionary<int, int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer1.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
						subtreeUnpacker1 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker1);
						}
						finally {
							if ((subtreeUnpacker1 != null)) {
								subtreeUnpacker1.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.level_coefficient = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "level_coefficient")) {
						System.Collections.Generic.Dictionary<int, int> nullable3 = default(System.Collections.Generic.Dictionary<int, int>);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable3 = this._serializer1.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
							subtreeUnpacker2 = unpacker.ReadSubtree();
							try {
								nullable3 = this._serializer1.UnpackFrom(subtreeUnpacker2);
							}
							finally {
								if ((subtreeUnpacker2 != null)) {
									subtreeUnpacker2.Dispose();
								}
							}
						}
						if ((nullable3 != null)) {
							result.level_coefficient = nullable3;
						}
					}
					else {
						if ((memberName == "exclusive")) {
							System.Collections.Generic.Dictionary<int, int> nullable4 = default(System.Collections.Generic.Dictionary<int, int>);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable4 = this._serializer1.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
								subtreeUnpacker3 = unpacker.ReadSubtree();
								try {
									nullable4 = this._serializer1.UnpackFrom(subtreeUnpacker3);
								}
								finally {
									if ((subtreeUnpacker3 != null)) {
										subtreeUnpacker3.Dispose();
									}
								}
							}
							if ((nullable4 != null)) {
								result.exclusive = nullable4;
							}
						}
						else {
							if ((memberName == "basic_val")) {
								System.Collections.Generic.Dictionary<int, int> nullable5 = default(System.Collections.Generic.Dictionary<int, int>);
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
									result.basic_val = nullable5;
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
