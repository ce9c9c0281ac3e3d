namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Lesson_Step_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Request.Main objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "hash");
            this._serializer0.PackTo(packer, objectTree.hash);
            this._serializer0.PackTo(packer, "lesson_count");
            this._serializer1.PackTo(packer, objectTree.lesson_count);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }

        protected override Comm.Core.Api.Lesson.Step.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Request.Main result = default(Comm.Core.Api.Lesson.Step.Request.Main);
            result = new Comm.Core.Api.Lesson.Step.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "System.String hash");
                }
                if ((nullable0 != null)) {
                    result.hash = nullable0;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 lesson_count");
                }
                if (nullable1.HasValue) {
                    result.lesson_count = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 lesson_id");
                }
                if (nullable2.HasValue) {
                    result.lesson_id = nullable2.Value;
                }
                int? nullable3 = default(int?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 program_id");
                }
                if (nullable3.HasValue) {
                    result.program_id = nullable3.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable4 = default(string);
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "MemberName");
                    if ((nullable4 != null)) {
                        id = nullable4;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "program_id")) {
                        int? nullable5 = default(int?);
                        nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 program_id");
                        if (nullable5.HasValue) {
                            result.program_id = nullable5.Value;
                        }
                    }
                    else {
                        if ((id == "lesson_id")) {
                            int? nullable6 = default(int?);
                            nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 lesson_id");
                            if (nullable6.HasValue) {
                                result.lesson_id = nullable6.Value;
                            }
                        }
                        else {
                            if ((id == "lesson_count")) {
                                int? nullable7 = default(int?);
                                nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "Int32 lesson_count");
                                if (nullable7.HasValue) {
                                    result.lesson_count = nullable7.Value;
                                }
                            }
                            else {
                                if ((id == "hash")) {
                                    string nullable8 = default(string);
                                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Request.Main), "System.String hash");
                                    if ((nullable8 != null)) {
                                        result.hash = nullable8;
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
