namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Eventmypage_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventmypage.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]> _serializer1;
		
		private MessagePackSerializer<System.Nullable<uint>> _serializer2;
		
		public Comm_Core_Api_Mypage_Eventmypage_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Nullable<uint>>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventmypage.Response.Main objectTree) {
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "ranking_border_info");
			this._serializer1.PackTo(packer, objectTree.ranking_border_info);
			this._serializer0.PackTo(packer, "self_ranking");
			this._serializer2.PackTo(packer, objectTree.self_ranking);
		}
		
		protected override Comm.Core.Api.Mypage.Eventmypage.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Eventmypage.Response.Main result = default(Comm.Core.Api.Mypage.Eventmypage.Response.Main);
			result = new Comm.Core.Api.Mypage.Eventmypage.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]);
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
					result.ranking_border_info = nullable0;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventmypage.Response.Main), "System.Nullable`1[System.UInt32] self_ranking");
				}
				if (nullable1.HasValue) {
					result.self_ranking = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventmypage.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "self_ranking")) {
						System.Nullable<uint> nullable2 = default(System.Nullable<uint>);
						nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventmypage.Response.Main), "System.Nullable`1[System.UInt32] self_ranking");
						if (nullable2.HasValue) {
							result.self_ranking = nullable2;
						}
					}
					else {
						if ((memberName == "ranking_border_info")) {
							Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] nullable3 = default(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable3 = this._serializer1.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
								subtreeUnpacker0 = unpacker.ReadSubtree();
								try {
									nullable3 = this._serializer1.UnpackFrom(subtreeUnpacker0);
								}
								finally {
									if ((subtreeUnpacker0 != null)) {
										subtreeUnpacker0.Dispose();
									}
								}
							}
							if ((nullable3 != null)) {
								result.ranking_border_info = nullable3;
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
