namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Others_RankingBorderInfo_RankingBorderInfoObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		private MessagePackSerializer<System.Nullable<long>> _serializer2;
		
		public Comm_Core_Api_GenericObjects_Others_RankingBorderInfo_RankingBorderInfoObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
			MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<System.Nullable<long>>(schema2);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
			this._serializer0.PackTo(packer, "event_point");
			this._serializer2.PackTo(packer, objectTree.event_point);
			this._serializer0.PackTo(packer, "event_ranking_reward_id");
			this._serializer1.PackTo(packer, objectTree.event_ranking_reward_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject result = default(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject);
			result = new Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "Int32 event_id");
				}
				if (nullable0.HasValue) {
					result.event_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<long> nullable1 = default(System.Nullable<long>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "System.Nullable`1[System.Int64] event_point");
				}
				if (nullable1.HasValue) {
					result.event_point = nullable1;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "Int32 event_ranking_reward_id");
				}
				if (nullable2.HasValue) {
					result.event_ranking_reward_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "event_ranking_reward_id")) {
						System.Nullable<int> nullable3 = default(System.Nullable<int>);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "Int32 event_ranking_reward_id");
						if (nullable3.HasValue) {
							result.event_ranking_reward_id = nullable3.Value;
						}
					}
					else {
						if ((memberName == "event_point")) {
							System.Nullable<long> nullable4 = default(System.Nullable<long>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "System.Nullable`1[System.Int64] event_point");
							if (nullable4.HasValue) {
								result.event_point = nullable4;
							}
						}
						else {
							if ((memberName == "event_id")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Others.RankingBorderInfo.RankingBorderInfoObject), "Int32 event_id");
								if (nullable5.HasValue) {
									result.event_id = nullable5.Value;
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
