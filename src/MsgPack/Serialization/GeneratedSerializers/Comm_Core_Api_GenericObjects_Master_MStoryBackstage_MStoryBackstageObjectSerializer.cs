namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MStoryBackstage_MStoryBackstageObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Master_MStoryBackstage_MStoryBackstageObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "backstage_id");
			this._serializer1.PackTo(packer, objectTree.backstage_id);
			this._serializer0.PackTo(packer, "chara_id");
			this._serializer1.PackTo(packer, objectTree.chara_id);
			this._serializer0.PackTo(packer, "op_date");
			this._serializer0.PackTo(packer, objectTree.op_date);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject);
			result = new Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "Int32 backstage_id");
				}
				if (nullable0.HasValue) {
					result.backstage_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "Int32 chara_id");
				}
				if (nullable1.HasValue) {
					result.chara_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable2 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "System.String op_date");
				}
				if ((nullable2 != null)) {
					result.op_date = nullable2;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "op_date")) {
						string nullable3 = default(string);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "System.String op_date");
						if ((nullable3 != null)) {
							result.op_date = nullable3;
						}
					}
					else {
						if ((memberName == "chara_id")) {
							System.Nullable<int> nullable4 = default(System.Nullable<int>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "Int32 chara_id");
							if (nullable4.HasValue) {
								result.chara_id = nullable4.Value;
							}
						}
						else {
							if ((memberName == "backstage_id")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstage.MStoryBackstageObject), "Int32 backstage_id");
								if (nullable5.HasValue) {
									result.backstage_id = nullable5.Value;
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
