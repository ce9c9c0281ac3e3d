namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Response_RankUpEventInfo_RankUpEventInfoObjectSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Lesson_Step_Response_RankUpEventInfo_RankUpEventInfoObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "friend_open_flag");
            this._serializer1.PackTo(packer, objectTree.friend_open_flag);
            this._serializer0.PackTo(packer, "program_open_flag");
            this._serializer1.PackTo(packer, objectTree.program_open_flag);
            this._serializer0.PackTo(packer, "spot_open_flag");
            this._serializer1.PackTo(packer, objectTree.spot_open_flag);
            this._serializer0.PackTo(packer, "story_open_flag");
            this._serializer1.PackTo(packer, objectTree.story_open_flag);
        }

        protected override Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject result = default(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject);
            result = new Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 friend_open_flag");
                }
                if (nullable0.HasValue) {
                    result.friend_open_flag = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 program_open_flag");
                }
                if (nullable1.HasValue) {
                    result.program_open_flag = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 spot_open_flag");
                }
                if (nullable2.HasValue) {
                    result.spot_open_flag = nullable2.Value;
                }
                int? nullable3 = default(int?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 story_open_flag");
                }
                if (nullable3.HasValue) {
                    result.story_open_flag = nullable3.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable4 = default(string);
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "MemberName");
                    if ((nullable4 != null)) {
                        id = nullable4;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "story_open_flag")) {
                        int? nullable5 = default(int?);
                        nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 story_open_flag");
                        if (nullable5.HasValue) {
                            result.story_open_flag = nullable5.Value;
                        }
                    }
                    else {
                        if ((id == "spot_open_flag")) {
                            int? nullable6 = default(int?);
                            nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 spot_open_flag");
                            if (nullable6.HasValue) {
                                result.spot_open_flag = nullable6.Value;
                            }
                        }
                        else {
                            if ((id == "program_open_flag")) {
                                int? nullable7 = default(int?);
                                nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 program_open_flag");
                                if (nullable7.HasValue) {
                                    result.program_open_flag = nullable7.Value;
                                }
                            }
                            else {
                                if ((id == "friend_open_flag")) {
                                    int? nullable8 = default(int?);
                                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 friend_open_flag");
                                    if (nullable8.HasValue) {
                                        result.friend_open_flag = nullable8.Value;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
