namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<uint> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UProgramLesson_UProgramLessonObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<uint>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "clear_count");
            this._serializer1.PackTo(packer, objectTree.clear_count);
            this._serializer0.PackTo(packer, "learning");
            this._serializer2.PackTo(packer, objectTree.learning);
            this._serializer0.PackTo(packer, "lesson_clear_flag");
            this._serializer2.PackTo(packer, objectTree.lesson_clear_flag);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer2.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "mission1_clear_flag");
            this._serializer2.PackTo(packer, objectTree.mission1_clear_flag);
            this._serializer0.PackTo(packer, "mission2_clear_flag");
            this._serializer2.PackTo(packer, objectTree.mission2_clear_flag);
            this._serializer0.PackTo(packer, "mission3_clear_flag");
            this._serializer2.PackTo(packer, objectTree.mission3_clear_flag);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer2.PackTo(packer, objectTree.program_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject result = default(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject);
            result = new Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                itemsCount = 0;
                System.Nullable<uint> nullable0 = default(System.Nullable<uint>);
                nullable0 = default(System.Nullable<uint>);
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "UInt32 clear_count");
                }
                if (nullable0.HasValue) {
                    result.clear_count = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 learning");
                }
                if (nullable1.HasValue) {
                    result.learning = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 lesson_clear_flag");
                }
                if (nullable2.HasValue) {
                    result.lesson_clear_flag = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 lesson_id");
                }
                if (nullable3.HasValue) {
                    result.lesson_id = nullable3.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission1_clear_flag");
                }
                if (nullable4.HasValue) {
                    result.mission1_clear_flag = nullable4.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission2_clear_flag");
                }
                if (nullable5.HasValue) {
                    result.mission2_clear_flag = nullable5.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission3_clear_flag");
                }
                if (nullable6.HasValue) {
                    result.mission3_clear_flag = nullable6.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 program_id");
                }
                if (nullable7.HasValue) {
                    result.program_id = nullable7.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int count = 0;
                count = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string name = default(string);
                    name = null;
                    string name0 = default(string);
                    name0 = null;
                    name0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "MemberName");
                    if ((name0 != null)) {
                        name = name0;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "program_id")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = default(System.Nullable<int>);
                        // getting object
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 program_id");
                        if (nullable.HasValue) {
                            result.program_id = nullable.Value;
                        }
                    }
                    else if ((name == "mission3_clear_flag")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = default(System.Nullable<int>);
                        // getting object
                        nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission3_clear_flag");
                        if (nullable0.HasValue) {
                            result.mission3_clear_flag = nullable0.Value;
                        }
                    }
                    else if ((name == "mission2_clear_flag")) {
                        System.Nullable<int> nullable1 = default(System.Nullable<int>);
                        nullable1 = default(System.Nullable<int>);
                        // getting object
                        nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission2_clear_flag");
                        if (nullable1.HasValue) {
                            result.mission2_clear_flag = nullable1.Value;
                        }
                    }
                    else if ((name == "mission1_clear_flag")) {
                        System.Nullable<int> nullable2 = default(System.Nullable<int>);
                        nullable2 = default(System.Nullable<int>);
                        // getting object
                        nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 mission1_clear_flag");
                        if (nullable2.HasValue) {
                            result.mission1_clear_flag = nullable2.Value;
                        }
                    }
                    else if ((name == "lesson_id")) {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        // getting object
                        nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 lesson_id");
                        if (nullable3.HasValue) {
                            result.lesson_id = nullable3.Value;
                        }
                    }
                    else if ((name == "lesson_clear_flag")) {
                        System.Nullable<int> nullable4 = default(System.Nullable<int>);
                        nullable4 = default(System.Nullable<int>);
                        // getting object
                        nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 lesson_clear_flag");
                        if (nullable4.HasValue) {
                            result.lesson_clear_flag = nullable4.Value;
                        }
                    }
                    else if ((name == "learning")) {
                        System.Nullable<int> nullable5 = default(System.Nullable<int>);
                        nullable5 = default(System.Nullable<int>);
                        // getting object
                        nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "Int32 learning");
                        if (nullable5.HasValue) {
                            result.learning = nullable5.Value;
                        }
                    }
                    else if ((name == "clear_count")) {
                        System.Nullable<uint> nullable6 = default(System.Nullable<uint>);
                        nullable6 = default(System.Nullable<uint>);
                        // getting object
                        nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramLesson.UProgramLessonObject), "UInt32 clear_count");
                        if (nullable6.HasValue) {
                            result.clear_count = nullable6.Value;
                        }
                    }
                    else {
                        unpacker.Skip();
                    }
                }
            }
            return result;
        }

        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            return whenFalse;
        }
    }
}
