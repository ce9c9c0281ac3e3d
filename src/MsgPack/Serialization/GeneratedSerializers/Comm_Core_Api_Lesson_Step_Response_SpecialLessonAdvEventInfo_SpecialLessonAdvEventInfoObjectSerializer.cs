namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Response_SpecialLessonAdvEventInfo_SpecialLessonAdvEventInfoObjectSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Lesson_Step_Response_SpecialLessonAdvEventInfo_SpecialLessonAdvEventInfoObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "lesson_episode_id");
            this._serializer1.PackTo(packer, objectTree.lesson_episode_id);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }

        protected override Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject result = default(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
            result = new Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 lesson_episode_id");
                }
                if (nullable0.HasValue) {
                    result.lesson_episode_id = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 lesson_id");
                }
                if (nullable1.HasValue) {
                    result.lesson_id = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 program_id");
                }
                if (nullable2.HasValue) {
                    result.program_id = nullable2.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable3 = default(string);
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "MemberName");
                    if ((nullable3 != null)) {
                        id = nullable3;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "program_id")) {
                        int? nullable4 = default(int?);
                        nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 program_id");
                        if (nullable4.HasValue) {
                            result.program_id = nullable4.Value;
                        }
                    }
                    else {
                        if ((id == "lesson_id")) {
                            int? nullable5 = default(int?);
                            nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 lesson_id");
                            if (nullable5.HasValue) {
                                result.lesson_id = nullable5.Value;
                            }
                        }
                        else {
                            if ((id == "lesson_episode_id")) {
                                int? nullable6 = default(int?);
                                nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject), "Int32 lesson_episode_id");
                                if (nullable6.HasValue) {
                                    result.lesson_episode_id = nullable6.Value;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
