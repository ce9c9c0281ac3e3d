namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_ResultBonus_ResultBonusObjectSerializer : MessagePackSerializer<Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		public Comm_Core_Api_Info_Low_Response_Card_Selftraining_SkillExp_ResultBonus_ResultBonusObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject objectTree) {
			packer.PackMapHeader(0);
		}
		
		protected override Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject result = default(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject);
			result = new Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Low.Response.Card.Selftraining.SkillExp.ResultBonus.ResultBonusObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					unpacker.Skip();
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
