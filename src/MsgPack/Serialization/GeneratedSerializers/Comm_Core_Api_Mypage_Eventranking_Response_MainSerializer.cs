namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Mypage_Eventranking_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventranking.Response.Main> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<uint> _serializer1;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]> _serializer2;
		
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[]> _serializer3;
		
		public Comm_Core_Api_Mypage_Eventranking_Response_MainSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<uint>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]>(schema2);
			MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[]>(schema3);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventranking.Response.Main objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "page_no");
			this._serializer1.PackTo(packer, objectTree.page_no);
			this._serializer0.PackTo(packer, "ranking_border_info");
			this._serializer2.PackTo(packer, objectTree.ranking_border_info);
			this._serializer0.PackTo(packer, "ranking_list");
			this._serializer3.PackTo(packer, objectTree.ranking_list);
			this._serializer0.PackTo(packer, "self_ranking");
			this._serializer1.PackTo(packer, objectTree.self_ranking);
		}
		
		protected override Comm.Core.Api.Mypage.Eventranking.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.Mypage.Eventranking.Response.Main result = default(Comm.Core.Api.Mypage.Eventranking.Response.Main);
			result = new Comm.Core.Api.Mypage.Eventranking.Response.Main();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<uint> nullable0 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Response.Main), "UInt32 page_no");
				}
				if (nullable0.HasValue) {
					result.page_no = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable1 = this._serializer2.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
						subtreeUnpacker = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker);
						}
						finally {
							if ((subtreeUnpacker != null)) {
								subtreeUnpacker.Dispose();
							}
						}
					}
				}
				if ((nullable1 != null)) {
					result.ranking_border_info = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[] nullable2 = default(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[]);
				if ((unpackingCollectionIndex < itemsCount)) {
					if ((unpacker.Read() == false)) {
						throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false))) {
						nullable2 = this._serializer3.UnpackFrom(unpacker);
					}
					else {
						MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
						subtreeUnpacker0 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer3.UnpackFrom(subtreeUnpacker0);
						}
						finally {
							if ((subtreeUnpacker0 != null)) {
								subtreeUnpacker0.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null)) {
					result.ranking_list = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Response.Main), "UInt32 self_ranking");
				}
				if (nullable3.HasValue) {
					result.self_ranking = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Response.Main), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "self_ranking")) {
						System.Nullable<uint> nullable4 = default(System.Nullable<uint>);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Response.Main), "UInt32 self_ranking");
						if (nullable4.HasValue) {
							result.self_ranking = nullable4.Value;
						}
					}
					else {
						if ((memberName == "ranking_list")) {
							Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[] nullable5 = default(Comm.Core.Api.GenericObjects.Others.RankingList.RankingListObject[]);
							if ((unpacker.Read() == false)) {
								throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false))) {
								nullable5 = this._serializer3.UnpackFrom(unpacker);
							}
							else {
								MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
								subtreeUnpacker1 = unpacker.ReadSubtree();
								try {
									nullable5 = this._serializer3.UnpackFrom(subtreeUnpacker1);
								}
								finally {
									if ((subtreeUnpacker1 != null)) {
										subtreeUnpacker1.Dispose();
									}
								}
							}
							if ((nullable5 != null)) {
								result.ranking_list = nullable5;
							}
						}
						else {
							if ((memberName == "ranking_border_info")) {
								Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[] nullable6 = default(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject[]);
								if ((unpacker.Read() == false)) {
									throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(unpackingCollectionIndex1);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false))) {
									nullable6 = this._serializer2.UnpackFrom(unpacker);
								}
								else {
									MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
									subtreeUnpacker2 = unpacker.ReadSubtree();
									try {
										nullable6 = this._serializer2.UnpackFrom(subtreeUnpacker2);
									}
									finally {
										if ((subtreeUnpacker2 != null)) {
											subtreeUnpacker2.Dispose();
										}
									}
								}
								if ((nullable6 != null)) {
									result.ranking_border_info = nullable6;
								}
							}
							else {
								if ((memberName == "page_no")) {
									System.Nullable<uint> nullable7 = default(System.Nullable<uint>);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventranking.Response.Main), "UInt32 page_no");
									if (nullable7.HasValue) {
										result.page_no = nullable7.Value;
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
