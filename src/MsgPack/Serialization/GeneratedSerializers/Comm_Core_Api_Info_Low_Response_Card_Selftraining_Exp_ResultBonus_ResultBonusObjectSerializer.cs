namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ResultBonus_ResultBonusObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_Exp_ResultBonus_ResultBonusObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "great");
			this._serializer0.PackTo(packer, objectTree.great);
			this._serializer0.PackTo(packer, "normal");
			this._serializer0.PackTo(packer, objectTree.normal);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject result = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject), "System.String great");
				}
				if ((nullable0 != null)) {
					result.great = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable1 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject), "System.String normal");
				}
				if ((nullable1 != null)) {
					result.normal = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "normal")) {
						string nullable2 = default(string);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject), "System.String normal");
						if ((nullable2 != null)) {
							result.normal = nullable2;
						}
					}
					else {
						if ((memberName == "great")) {
							string nullable3 = default(string);
							nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.Exp.ResultBonus.ResultBonusObject), "System.String great");
							if ((nullable3 != null)) {
								result.great = nullable3;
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
