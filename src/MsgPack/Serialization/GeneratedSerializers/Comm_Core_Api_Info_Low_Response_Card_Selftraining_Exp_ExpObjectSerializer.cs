namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ExpObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, int>> _serializer1;
		
		private MessagePackSerializer<System.Collections.Generic.Dictionary<int, string>> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject> _serializer3;
		
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ExpObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Collections.Generic.Dictionary<int, int>>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Collections.Generic.Dictionary<int, string>>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject objectTree) {
			packer.PackMapHeader(5);
			this._serializer0.PackTo(packer, "attr_bonus");
			this._serializer0.PackTo(packer, objectTree.attr_bonus);
			this._serializer0.PackTo(packer, "basic_val");
			this._serializer1.PackTo(packer, objectTree.basic_val);
			this._serializer0.PackTo(packer, "carry_exp_coefficient");
			this._serializer2.PackTo(packer, objectTree.carry_exp_coefficient);
			this._serializer0.PackTo(packer, "exclusive");
			this._serializer1.PackTo(packer, objectTree.exclusive);
			this._serializer0.PackTo(packer, "result_bonus");
			this._serializer3.PackTo(packer, objectTree.result_bonus);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject result = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject), "System.String attr_bonus");
				}
				if ((nullable0 != null)) {
					result.attr_bonus = nullable0;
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
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.basic_val = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Collections.Generic.Dictionary<int, string> nullable2 = default(System.Collections.Generic.Dictionary<int, string>);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer2.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.carry_exp_coefficient = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Collections.Generic.Dictionary<int, int> nullable3 = default(System.Collections.Generic.Dictionary<int, int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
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
				}
				if ((nullable3 != null)) {
					result.exclusive = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject nullable4 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable4 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
						subtreeUnpacker2 = unpacker.ReadSubtree();
						try {
							nullable4 = this._serializer3.UnpackFrom(subtreeUnpacker2);
						}
						finally {
							if ((subtreeUnpacker2 != null)) {
								subtreeUnpacker2.Dispose();
							}
						}
					}
				}
				if ((nullable4 != null)) {
					result.result_bonus = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "result_bonus")) {
						Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject nullable5 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject);
						if ((unpacker.Read() == false)) {
							throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false))) {
							nullable5 = this._serializer3.UnpackFrom(unpacker);
						}
						else {
							MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
							subtreeUnpacker3 = unpacker.ReadSubtree();
							try {
								nullable5 = this._serializer3.UnpackFrom(subtreeUnpacker3);
							}
							finally {
								if ((subtreeUnpacker3 != null)) {
									subtreeUnpacker3.Dispose();
								}
							}
						}
						if ((nullable5 != null)) {
							result.result_bonus = nullable5;
						}
					}
					else {
						if ((memberName == "exclusive")) {
							System.Collections.Generic.Dictionary<int, int> nullable6 = default(System.Collections.Generic.Dictionary<int, int>);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable6 = this._serializer1.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
								subtreeUnpacker4 = unpacker.ReadSubtree();
								try {
									nullable6 = this._serializer1.UnpackFrom(subtreeUnpacker4);
								}
								finally {
									if ((subtreeUnpacker4 != null)) {
										subtreeUnpacker4.Dispose();
									}
								}
							}
							if ((nullable6 != null)) {
								result.exclusive = nullable6;
							}
						}
						else {
							if ((memberName == "carry_exp_coefficient")) {
								System.Collections.Generic.Dictionary<int, string> nullable7 = default(System.Collections.Generic.Dictionary<int, string>);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable7 = this._serializer2.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
									subtreeUnpacker5 = unpacker.ReadSubtree();
									try {
										nullable7 = this._serializer2.UnpackFrom(subtreeUnpacker5);
									}
									finally {
										if ((subtreeUnpacker5 != null)) {
											subtreeUnpacker5.Dispose();
										}
									}
								}
								if ((nullable7 != null)) {
									result.carry_exp_coefficient = nullable7;
								}
							}
							else {
								if ((memberName == "basic_val")) {
									System.Collections.Generic.Dictionary<int, int> nullable8 = default(System.Collections.Generic.Dictionary<int, int>);
									if ((unpacker.Read() == false)) {
										throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
									}
									if (((unpacker.IsArrayHeader == false) 
												&& (unpacker.IsMapHeader == false))) {
										nullable8 = this._serializer1.UnpackFrom(unpacker);
									}
									else {
										MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
										subtreeUnpacker6 = unpacker.ReadSubtree();
										try {
											nullable8 = this._serializer1.UnpackFrom(subtreeUnpacker6);
										}
										finally {
											if ((subtreeUnpacker6 != null)) {
												subtreeUnpacker6.Dispose();
											}
										}
									}
									if ((nullable8 != null)) {
										result.basic_val = nullable8;
									}
								}
								else {
									if ((memberName == "attr_bonus")) {
										string nullable9 = default(string);
										nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject), "System.String attr_bonus");
										if ((nullable9 != null)) {
											result.attr_bonus = nullable9;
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
