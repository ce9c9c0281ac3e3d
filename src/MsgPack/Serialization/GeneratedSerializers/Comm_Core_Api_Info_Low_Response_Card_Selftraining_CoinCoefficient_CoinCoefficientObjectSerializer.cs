namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_CoinCoefficient_CoinCoefficientObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, int>> _serializer1;
		
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_CoinCoefficient_CoinCoefficientObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Collections.Generic.Dictionary<int, int>>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "card");
			this._serializer1.PackTo(packer, objectTree.card);
			this._serializer0.PackTo(packer, "coefficient");
			this._serializer0.PackTo(packer, objectTree.coefficient);
			this._serializer0.PackTo(packer, "exclusive");
			this._serializer1.PackTo(packer, objectTree.exclusive);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject result = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject();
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
					result.card = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject), "System.String coefficient");
				}
				if ((nullable1 != null)) {
					result.coefficient = nullable1;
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
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.exclusive = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "exclusive")) {
						System.Collections.Generic.Dictionary<int, int> nullable3 = default(System.Collections.Generic.Dictionary<int, int>);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable3 = this._serializer1.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
							subtreeUnpacker1 = unpacker.ReadSubtree();
							try {
								nullable3 = this._serializer1.UnpackFrom(subtreeUnpacker1);
							}
							finally {
								if ((subtreeUnpacker1 != null)) {
									subtreeUnpacker1.Dispose();
								}
							}
						}
						if ((nullable3 != null)) {
							result.exclusive = nullable3;
						}
					}
					else {
						if ((memberName == "coefficient")) {
							string nullable4 = default(string);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject), "System.String coefficient");
							if ((nullable4 != null)) {
								result.coefficient = nullable4;
							}
						}
						else {
							if ((memberName == "card")) {
								System.Collections.Generic.Dictionary<int, int> nullable5 = default(System.Collections.Generic.Dictionary<int, int>);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable5 = this._serializer1.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
									subtreeUnpacker2 = unpacker.ReadSubtree();
									try {
										nullable5 = this._serializer1.UnpackFrom(subtreeUnpacker2);
									}
									finally {
										if ((subtreeUnpacker2 != null)) {
											subtreeUnpacker2.Dispose();
										}
									}
								}
								if ((nullable5 != null)) {
									result.card = nullable5;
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
