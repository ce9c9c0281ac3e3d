namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Eventranking_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventranking.Request.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<uint> _serializer2;
		
		public Comm_Core_Api_Mypage_Eventranking_Request_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<uint>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventranking.Request.Main objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
			this._serializer0.PackTo(packer, "page_no");
			this._serializer2.PackTo(packer, objectTree.page_no);
		}
		
		protected override Comm.Core.Api.Mypage.Eventranking.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Eventranking.Request.Main result = default(Comm.Core.Api.Mypage.Eventranking.Request.Main);
			result = new Comm.Core.Api.Mypage.Eventranking.Request.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Request.Main), "Int32 event_id");
				}
				if (nullable0.HasValue) {
					result.event_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Request.Main), "UInt32 page_no");
				}
				if (nullable1.HasValue) {
					result.page_no = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Request.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "page_no")) {
						System.Nullable<uint> nullable2 = default(System.Nullable<uint>);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Request.Main), "UInt32 page_no");
						if (nullable2.HasValue) {
							result.page_no = nullable2.Value;
						}
					}
					else {
						if ((memberName == "event_id")) {
							System.Nullable<int> nullable3 = default(System.Nullable<int>);
							nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Request.Main), "Int32 event_id");
							if (nullable3.HasValue) {
								result.event_id = nullable3.Value;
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
