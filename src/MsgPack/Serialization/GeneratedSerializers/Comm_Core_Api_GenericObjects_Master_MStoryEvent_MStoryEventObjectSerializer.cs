namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MStoryEvent_MStoryEventObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Master_MStoryEvent_MStoryEventObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject objectTree) {
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "bookmark_open_flag");
			this._serializer1.PackTo(packer, objectTree.bookmark_open_flag);
			this._serializer0.PackTo(packer, "event_story_id");
			this._serializer1.PackTo(packer, objectTree.event_story_id);
			this._serializer0.PackTo(packer, "event_story_name_id");
			this._serializer1.PackTo(packer, objectTree.event_story_name_id);
			this._serializer0.PackTo(packer, "op_date");
			this._serializer0.PackTo(packer, objectTree.op_date);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject);
			result = new Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 bookmark_open_flag");
				}
				if (nullable0.HasValue) {
					result.bookmark_open_flag = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 event_story_id");
				}
				if (nullable1.HasValue) {
					result.event_story_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 event_story_name_id");
				}
				if (nullable2.HasValue) {
					result.event_story_name_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable3 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "System.String op_date");
				}
				if ((nullable3 != null)) {
					result.op_date = nullable3;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "op_date")) {
						string nullable4 = default(string);
						nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "System.String op_date");
						if ((nullable4 != null)) {
							result.op_date = nullable4;
						}
					}
					else {
						if ((memberName == "event_story_name_id")) {
							System.Nullable<int> nullable5 = default(System.Nullable<int>);
							nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 event_story_name_id");
							if (nullable5.HasValue) {
								result.event_story_name_id = nullable5.Value;
							}
						}
						else {
							if ((memberName == "event_story_id")) {
								System.Nullable<int> nullable6 = default(System.Nullable<int>);
								nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 event_story_id");
								if (nullable6.HasValue) {
									result.event_story_id = nullable6.Value;
								}
							}
							else {
								if ((memberName == "bookmark_open_flag")) {
									System.Nullable<int> nullable7 = default(System.Nullable<int>);
									nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEvent.MStoryEventObject), "Int32 bookmark_open_flag");
									if (nullable7.HasValue) {
										result.bookmark_open_flag = nullable7.Value;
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
