namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MStoryEventEpisode_MStoryEventEpisodeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Master_MStoryEventEpisode_MStoryEventEpisodeObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject objectTree) {
			packer.PackMapHeader(6);
			this._serializer0.PackTo(packer, "bookmark_consume_num");
			this._serializer1.PackTo(packer, objectTree.bookmark_consume_num);
			this._serializer0.PackTo(packer, "bookmark_item_id");
			this._serializer1.PackTo(packer, objectTree.bookmark_item_id);
			this._serializer0.PackTo(packer, "event_story_episode_id");
			this._serializer1.PackTo(packer, objectTree.event_story_episode_id);
			this._serializer0.PackTo(packer, "event_story_episode_name_id");
			this._serializer1.PackTo(packer, objectTree.event_story_episode_name_id);
			this._serializer0.PackTo(packer, "event_story_id");
			this._serializer1.PackTo(packer, objectTree.event_story_id);
			this._serializer0.PackTo(packer, "story_open_event_point");
			this._serializer1.PackTo(packer, objectTree.story_open_event_point);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject);
			result = new Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 bookmark_consume_num");
				}
				if (nullable0.HasValue) {
					result.bookmark_consume_num = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 bookmark_item_id");
				}
				if (nullable1.HasValue) {
					result.bookmark_item_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_episode_id");
				}
				if (nullable2.HasValue) {
					result.event_story_episode_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_episode_name_id");
				}
				if (nullable3.HasValue) {
					result.event_story_episode_name_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable4 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_id");
				}
				if (nullable4.HasValue) {
					result.event_story_id = nullable4.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 story_open_event_point");
				}
				if (nullable5.HasValue) {
					result.story_open_event_point = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "story_open_event_point")) {
						System.Nullable<int> nullable6 = default(System.Nullable<int>);
						nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 story_open_event_point");
						if (nullable6.HasValue) {
							result.story_open_event_point = nullable6.Value;
						}
					}
					else {
						if ((memberName == "event_story_id")) {
							System.Nullable<int> nullable7 = default(System.Nullable<int>);
							nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_id");
							if (nullable7.HasValue) {
								result.event_story_id = nullable7.Value;
							}
						}
						else {
							if ((memberName == "event_story_episode_name_id")) {
								System.Nullable<int> nullable8 = default(System.Nullable<int>);
								nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_episode_name_id");
								if (nullable8.HasValue) {
									result.event_story_episode_name_id = nullable8.Value;
								}
							}
							else {
								if ((memberName == "event_story_episode_id")) {
									System.Nullable<int> nullable9 = default(System.Nullable<int>);
									nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 event_story_episode_id");
									if (nullable9.HasValue) {
										result.event_story_episode_id = nullable9.Value;
									}
								}
								else {
									if ((memberName == "bookmark_item_id")) {
										System.Nullable<int> nullable10 = default(System.Nullable<int>);
										nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 bookmark_item_id");
										if (nullable10.HasValue) {
											result.bookmark_item_id = nullable10.Value;
										}
									}
									else {
										if ((memberName == "bookmark_consume_num")) {
											System.Nullable<int> nullable11 = default(System.Nullable<int>);
											nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEventEpisode.MStoryEventEpisodeObject), "Int32 bookmark_consume_num");
											if (nullable11.HasValue) {
												result.bookmark_consume_num = nullable11.Value;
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
