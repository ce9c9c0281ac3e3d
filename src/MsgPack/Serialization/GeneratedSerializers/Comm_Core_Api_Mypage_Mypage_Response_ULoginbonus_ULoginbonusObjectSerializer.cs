namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Mypage_Response_ULoginbonus_ULoginbonusObjectSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<System.Nullable<int>> _serializer1;
		
		public Comm_Core_Api_Mypage_Mypage_Response_ULoginbonus_ULoginbonusObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject objectTree) {
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "login_count");
			this._serializer1.PackTo(packer, objectTree.login_count);
		}
		
		protected override Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject result = default(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject);
			result = new Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject), "System.Nullable`1[System.Int32] login_count");
				}
				if (nullable0.HasValue) {
					result.login_count = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "login_count")) {
						System.Nullable<int> nullable1 = default(System.Nullable<int>);
						nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Mypage.Response.ULoginbonus.ULoginbonusObject), "System.Nullable`1[System.Int32] login_count");
						if (nullable1.HasValue) {
							result.login_count = nullable1;
						}
					}
					else {
						unpacker.Skip();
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
