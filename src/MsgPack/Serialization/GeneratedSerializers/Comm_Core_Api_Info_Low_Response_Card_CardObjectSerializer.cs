namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_CardObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.CardObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject> _serializer3;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject> _serializer4;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject> _serializer5;
		
		public Comm_Core_Api_Info_Low_Response_Card_CardObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject>(schema3);
			MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
			schema4 = null;
			this._serializer4 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject>(schema4);
			MsgPack.Serialization.PolymorphismSchema schema5 = default(MsgPack.Serialization.PolymorphismSchema);
			schema5 = null;
			this._serializer5 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject>(schema5);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.CardObject objectTree) {
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "bloom");
			this._serializer1.PackTo(packer, objectTree.bloom);
			this._serializer0.PackTo(packer, "param");
			this._serializer2.PackTo(packer, objectTree.param);
			this._serializer0.PackTo(packer, "sales");
			this._serializer3.PackTo(packer, objectTree.sales);
			this._serializer0.PackTo(packer, "selftraining");
			this._serializer4.PackTo(packer, objectTree.selftraining);
			this._serializer0.PackTo(packer, "specialtraining");
			this._serializer5.PackTo(packer, objectTree.specialtraining);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.CardObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.CardObject result = default(Comm.Core.Api.Info.Low.Response.Card.CardObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.CardObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject nullable0 = default(Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject);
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
					result.bloom = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject nullable1 = default(Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject);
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
					result.param = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject nullable2 = default(Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject);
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
					result.sales = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject nullable3 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable3 = this._serializer4.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							nullable3 = this._serializer4.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((nullable3 != null)) {
					result.selftraining = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject nullable4 = default(Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable4 = this._serializer5.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
						subtreeUnpacker3 = unpacker.ReadSubtree();
						try {
							nullable4 = this._serializer5.UnpackFrom(subtreeUnpacker3);
						}
						finally {
							if ((subtreeUnpacker3 != null)) {
								subtreeUnpacker3.Dispose();
							}
						}
					}
				}
				if ((nullable4 != null)) {
					result.specialtraining = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.CardObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "specialtraining")) {
						Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject nullable5 = default(Comm.Core.Api.Info.Low.Response.Card.Specialtraining.SpecialtrainingObject);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable5 = this._serializer5.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
							subtreeUnpacker4 = unpacker.ReadSubtree();
							try {
								nullable5 = this._serializer5.UnpackFrom(subtreeUnpacker4);
							}
							finally {
								if ((subtreeUnpacker4 != null)) {
									subtreeUnpacker4.Dispose();
								}
							}
						}
						if ((nullable5 != null)) {
							result.specialtraining = nullable5;
						}
					}
					else {
						if ((memberName == "selftraining")) {
							Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject nullable6 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable6 = this._serializer4.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
								subtreeUnpacker5 = unpacker.ReadSubtree();
								try {
									nullable6 = this._serializer4.UnpackFrom(subtreeUnpacker5);
								}
								finally {
									if ((subtreeUnpacker5 != null)) {
										subtreeUnpacker5.Dispose();
									}
								}
							}
							if ((nullable6 != null)) {
								result.selftraining = nullable6;
							}
						}
						else {
							if ((memberName == "sales")) {
								Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject nullable7 = default(Comm.Core.Api.Info.Low.Response.Card.Sales.SalesObject);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable7 = this._serializer3.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
									subtreeUnpacker6 = unpacker.ReadSubtree();
									try {
										nullable7 = this._serializer3.UnpackFrom(subtreeUnpacker6);
									}
									finally {
										if ((subtreeUnpacker6 != null)) {
											subtreeUnpacker6.Dispose();
										}
									}
								}
								if ((nullable7 != null)) {
									result.sales = nullable7;
								}
							}
							else {
								if ((memberName == "param")) {
									Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject nullable8 = default(Comm.Core.Api.Info.Low.Response.Card.Param.ParamObject);
									if ((unpacker.Read() == false)) {
										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
									}
									if (((unpacker.IsArrayHeader == false) 
												&& (unpacker.IsMapHeader == false))) {
										nullable8 = this._serializer2.UnpackFrom(unpacker);
									}
									else {
										MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
										subtreeUnpacker7 = unpacker.ReadSubtree();
										try {
											nullable8 = this._serializer2.UnpackFrom(subtreeUnpacker7);
										}
										finally {
											if ((subtreeUnpacker7 != null)) {
												subtreeUnpacker7.Dispose();
											}
										}
									}
									if ((nullable8 != null)) {
										result.param = nullable8;
									}
								}
								else {
									if ((memberName == "bloom")) {
										Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject nullable9 = default(Comm.Core.Api.Info.Low.Response.Card.Bloom.BloomObject);
										if ((unpacker.Read() == false)) {
											throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
										}
										if (((unpacker.IsArrayHeader == false) 
													&& (unpacker.IsMapHeader == false))) {
											nullable9 = this._serializer1.UnpackFrom(unpacker);
										}
										else {
											MsgPack.Unpacker subtreeUnpacker8 = default(MsgPack.Unpacker);
											subtreeUnpacker8 = unpacker.ReadSubtree();
											try {
												nullable9 = this._serializer1.UnpackFrom(subtreeUnpacker8);
											}
											finally {
												if ((subtreeUnpacker8 != null)) {
													subtreeUnpacker8.Dispose();
												}
											}
										}
										if ((nullable9 != null)) {
											result.bloom = nullable9;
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
