namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_SelftrainingObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject> _serializer3;
		
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_SelftrainingObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "coin_coefficient");
			this._serializer1.PackTo(packer, objectTree.coin_coefficient);
			this._serializer0.PackTo(packer, "exp");
			this._serializer2.PackTo(packer, objectTree.exp);
			this._serializer0.PackTo(packer, "skill_exp");
			this._serializer3.PackTo(packer, objectTree.skill_exp);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject result = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject nullable0 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject);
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
					result.coin_coefficient = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject nullable1 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject);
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
					result.exp = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject nullable2 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject);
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
					result.skill_exp = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SelftrainingObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "skill_exp")) {
						Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject nullable3 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.SkillExpObject);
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
							result.skill_exp = nullable3;
						}
					}
					else {
						if ((memberName == "exp")) {
							Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject nullable4 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ExpObject);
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
								result.exp = nullable4;
							}
						}
						else {
							if ((memberName == "coin_coefficient")) {
								Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject nullable5 = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.CoinCoefficient.CoinCoefficientObject);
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
									result.coin_coefficient = nullable5;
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
