namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Bloom_BloomObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, int>> _serializer1;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>> _serializer2;
		
		public Comm_Core_Api_Info_Low_Response_Card_Bloom_BloomObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Collections.Generic.Dictionary<int, int>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "add_level");
			this._serializer1.PackTo(packer, objectTree.add_level);
			this._serializer0.PackTo(packer, "consume_coin");
			this._serializer2.PackTo(packer, objectTree.consume_coin);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject result = default(Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject();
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
					result.add_level = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> nullable1 = default(System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>);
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
					result.consume_coin = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "consume_coin")) {
						System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> nullable2 = default(System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable2 = this._serializer2.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
							subtreeUnpacker1 = unpacker.ReadSubtree();
							try {
								nullable2 = this._serializer2.UnpackFrom(subtreeUnpacker1);
							}
							finally {
								if ((subtreeUnpacker1 != null)) {
									subtreeUnpacker1.Dispose();
								}
							}
						}
						if ((nullable2 != null)) {
							result.consume_coin = nullable2;
						}
					}
					else {
						if ((memberName == "add_level")) {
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
								result.add_level = nullable3;
							}
						}
						else {
							unpacker.Skip();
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
