namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Resume_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Lesson_Resume_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Resume.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }

        protected override Comm.Core.Api.Lesson.Resume.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Resume.Request.Main result = default(Comm.Core.Api.Lesson.Resume.Request.Main);
            result = new Comm.Core.Api.Lesson.Resume.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Request.Main), "Int32 lesson_id");
                }
                if (nullable0.HasValue) {
                    result.lesson_id = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Request.Main), "Int32 program_id");
                }
                if (nullable1.HasValue) {
                    result.program_id = nullable1.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable2 = default(string);
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Request.Main), "MemberName");
                    if ((nullable2 != null)) {
                        id = nullable2;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "program_id")) {
                        int? nullable3 = default(int?);
                        nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Request.Main), "Int32 program_id");
                        if (nullable3.HasValue) {
                            result.program_id = nullable3.Value;
                        }
                    }
                    else {
                        if ((id == "lesson_id")) {
                            int? nullable4 = default(int?);
                            nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Request.Main), "Int32 lesson_id");
                            if (nullable4.HasValue) {
                                result.lesson_id = nullable4.Value;
                            }
                        }
                        else {
                            unpacker.Skip();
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
