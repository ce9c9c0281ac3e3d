namespace MsgPack.Serialization.GeneratedSerializers {
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_Master_MStoryProgramLessonEpisode_MStoryProgramLessonEpisodeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject> {
		
		private MessagePackSerializer<string> _serializer0;
		
		private MessagePackSerializer<int> _serializer1;
		
		public Comm_Core_Api_GenericObjects_Master_MStoryProgramLessonEpisode_MStoryProgramLessonEpisodeObjectSerializer(SerializationContext context) : 
				base(context) {
			MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject objectTree) {
			packer.PackMapHeader(6);
			this._serializer0.PackTo(packer, "chara_id");
			this._serializer1.PackTo(packer, objectTree.chara_id);
			this._serializer0.PackTo(packer, "lesson_episode_id");
			this._serializer1.PackTo(packer, objectTree.lesson_episode_id);
			this._serializer0.PackTo(packer, "lesson_episode_name_id");
			this._serializer1.PackTo(packer, objectTree.lesson_episode_name_id);
			this._serializer0.PackTo(packer, "lesson_id");
			this._serializer1.PackTo(packer, objectTree.lesson_id);
			this._serializer0.PackTo(packer, "op_date");
			this._serializer0.PackTo(packer, objectTree.op_date);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
			Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject);
			result = new Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject();
			if (unpacker.IsArrayHeader) {
				int unpackingCollectionIndex = default(int);
				unpackingCollectionIndex = 0;
				int itemsCount = default(int);
				itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 chara_id");
				}
				if (nullable0.HasValue) {
					result.chara_id = nullable0.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_episode_id");
				}
				if (nullable1.HasValue) {
					result.lesson_episode_id = nullable1.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable2 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_episode_name_id");
				}
				if (nullable2.HasValue) {
					result.lesson_episode_name_id = nullable2.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable3 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_id");
				}
				if (nullable3.HasValue) {
					result.lesson_id = nullable3.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				string nullable4 = default(string);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "System.String op_date");
				}
				if ((nullable4 != null)) {
					result.op_date = nullable4;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
				System.Nullable<int> nullable5 = default(System.Nullable<int>);
				if ((unpackingCollectionIndex < itemsCount)) {
					nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 program_id");
				}
				if (nullable5.HasValue) {
					result.program_id = nullable5.Value;
				}
				unpackingCollectionIndex = (unpackingCollectionIndex + 1);
			}
			else {
				int itemsCount1 = default(int);
				itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int unpackingCollectionIndex1 = 0; (unpackingCollectionIndex1 < itemsCount1); unpackingCollectionIndex1 = (unpackingCollectionIndex1 + 1)) {
					string memberName = default(string);
					string unpackHelperVariable = default(string);
					unpackHelperVariable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "MemberName");
					if ((unpackHelperVariable != null)) {
						memberName = unpackHelperVariable;
					}
					else {
						throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "program_id")) {
						System.Nullable<int> nullable6 = default(System.Nullable<int>);
						nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 program_id");
						if (nullable6.HasValue) {
							result.program_id = nullable6.Value;
						}
					}
					else {
						if ((memberName == "op_date")) {
							string nullable7 = default(string);
							nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "System.String op_date");
							if ((nullable7 != null)) {
								result.op_date = nullable7;
							}
						}
						else {
							if ((memberName == "lesson_id")) {
								System.Nullable<int> nullable8 = default(System.Nullable<int>);
								nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_id");
								if (nullable8.HasValue) {
									result.lesson_id = nullable8.Value;
								}
							}
							else {
								if ((memberName == "lesson_episode_name_id")) {
									System.Nullable<int> nullable9 = default(System.Nullable<int>);
									nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_episode_name_id");
									if (nullable9.HasValue) {
										result.lesson_episode_name_id = nullable9.Value;
									}
								}
								else {
									if ((memberName == "lesson_episode_id")) {
										System.Nullable<int> nullable10 = default(System.Nullable<int>);
										nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 lesson_episode_id");
										if (nullable10.HasValue) {
											result.lesson_episode_id = nullable10.Value;
										}
									}
									else {
										if ((memberName == "chara_id")) {
											System.Nullable<int> nullable11 = default(System.Nullable<int>);
											nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryProgramLessonEpisode.MStoryProgramLessonEpisodeObject), "Int32 chara_id");
											if (nullable11.HasValue) {
												result.chara_id = nullable11.Value;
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
