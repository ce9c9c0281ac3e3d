namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_User_UStoryEventEpisode_UStoryEventEpisodeObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject objectTree) {
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "event_story_episode_id");
			this._serializer1.PackTo(packer, objectTree.event_story_episode_id);
			this._serializer0.PackTo(packer, "event_story_id");
			this._serializer1.PackTo(packer, objectTree.event_story_id);
			this._serializer0.PackTo(packer, "read_flag");
			this._serializer1.PackTo(packer, objectTree.read_flag);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject result = default(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject);
			result = new Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 event_story_episode_id");
				}
				if (nullable0.HasValue) {
					result.event_story_episode_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 event_story_id");
				}
				if (nullable1.HasValue) {
					result.event_story_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 read_flag");
				}
				if (nullable2.HasValue) {
					result.read_flag = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "read_flag")) {
						System.Nullable<int> nullable3 = default(System.Nullable<int>);
						nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 read_flag");
						if (nullable3.HasValue) {
							result.read_flag = nullable3.Value;
						}
					}
					else {
						if ((memberName == "event_story_id")) {
							System.Nullable<int> nullable4 = default(System.Nullable<int>);
							nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 event_story_id");
							if (nullable4.HasValue) {
								result.event_story_id = nullable4.Value;
							}
						}
						else {
							if ((memberName == "event_story_episode_id")) {
								System.Nullable<int> nullable5 = default(System.Nullable<int>);
								nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryEventEpisode.UStoryEventEpisodeObject), "Int32 event_story_episode_id");
								if (nullable5.HasValue) {
									result.event_story_episode_id = nullable5.Value;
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
