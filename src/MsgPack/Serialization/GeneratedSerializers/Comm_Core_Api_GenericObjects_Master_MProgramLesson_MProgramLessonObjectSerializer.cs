namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProgramLesson_MProgramLessonObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MProgramLesson_MProgramLessonObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject objectTree) {
            packer.PackMapHeader(12);
            this._serializer0.PackTo(packer, "ed_date");
            this._serializer0.PackTo(packer, objectTree.ed_date);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "lesson_name_id");
            this._serializer1.PackTo(packer, objectTree.lesson_name_id);
            this._serializer0.PackTo(packer, "lesson_type");
            this._serializer1.PackTo(packer, objectTree.lesson_type);
            this._serializer0.PackTo(packer, "max_lesson_count");
            this._serializer1.PackTo(packer, objectTree.max_lesson_count);
            this._serializer0.PackTo(packer, "need_lp");
            this._serializer1.PackTo(packer, objectTree.need_lp);
            this._serializer0.PackTo(packer, "op_date");
            this._serializer0.PackTo(packer, objectTree.op_date);
            this._serializer0.PackTo(packer, "post_filename1");
            this._serializer2.PackTo(packer, objectTree.post_filename1);
            this._serializer0.PackTo(packer, "post_filename2");
            this._serializer2.PackTo(packer, objectTree.post_filename2);
            this._serializer0.PackTo(packer, "pre_filename1");
            this._serializer2.PackTo(packer, objectTree.pre_filename1);
            this._serializer0.PackTo(packer, "pre_filename2");
            this._serializer2.PackTo(packer, objectTree.pre_filename2);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject);
            result = new Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject();
            if (unpacker.IsArrayHeader) {
                int nullCount0 = default(int);
                nullCount0 = 0;
                int itemsCount0 = default(int);
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string local0 = default(string);
                if ((nullCount0 < itemsCount0)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.String ed_date");
                }
                if ((local0 != null)) {
                    result.ed_date = local0;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local1 = default(System.Nullable<int>);
                local1 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_id");
                }
                if (local1.HasValue) {
                    result.lesson_id = local1.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local2 = default(System.Nullable<int>);
                local2 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_name_id");
                }
                if (local2.HasValue) {
                    result.lesson_name_id = local2.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local3 = default(System.Nullable<int>);
                local3 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_type");
                }
                if (local3.HasValue) {
                    result.lesson_type = local3.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local4 = default(System.Nullable<int>);
                local4 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 max_lesson_count");
                }
                if (local4.HasValue) {
                    result.max_lesson_count = local4.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local5 = default(System.Nullable<int>);
                local5 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 need_lp");
                }
                if (local5.HasValue) {
                    result.need_lp = local5.Value;
                }
                nullCount0 = (nullCount0 + 1);
                string local6 = default(string);
                if ((nullCount0 < itemsCount0)) {
                    local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.String op_date");
                }
                if ((local6 != null)) {
                    result.op_date = local6;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local7 = default(System.Nullable<int>);
                local7 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] post_filename1");
                }
                if (local7.HasValue) {
                    result.post_filename1 = local7;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local8 = default(System.Nullable<int>);
                local8 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] post_filename2");
                }
                if (local8.HasValue) {
                    result.post_filename2 = local8;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local9 = default(System.Nullable<int>);
                local9 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] pre_filename1");
                }
                if (local9.HasValue) {
                    result.pre_filename1 = local9;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local10 = default(System.Nullable<int>);
                local10 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] pre_filename2");
                }
                if (local10.HasValue) {
                    result.pre_filename2 = local10;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local11 = default(System.Nullable<int>);
                local11 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 program_id");
                }
                if (local11.HasValue) {
                    result.program_id = local11.Value;
                }
                nullCount0 = (nullCount0 + 1);
            }
            else {
                int itemsCount1 = default(int);
                itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string unpacked0 = default(string);
                    string local12 = default(string);
                    local12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "MemberName");
                    if ((local12 != null)) {
                        unpacked0 = local12;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacked0 == "program_id")) {
                        System.Nullable<int> local13 = default(System.Nullable<int>);
                        local13 = default(System.Nullable<int>);
                        local13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 program_id");
                        if (local13.HasValue) {
                            result.program_id = local13.Value;
                        }
                    }
                    else {
                        if ((unpacked0 == "pre_filename2")) {
                            System.Nullable<int> local14 = default(System.Nullable<int>);
                            local14 = default(System.Nullable<int>);
                            local14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] pre_filename2");
                            if (local14.HasValue) {
                                result.pre_filename2 = local14;
                            }
                        }
                        else {
                            if ((unpacked0 == "pre_filename1")) {
                                System.Nullable<int> local15 = default(System.Nullable<int>);
                                local15 = default(System.Nullable<int>);
                                local15 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] pre_filename1");
                                if (local15.HasValue) {
                                    result.pre_filename1 = local15;
                                }
                            }
                            else {
                                if ((unpacked0 == "post_filename2")) {
                                    System.Nullable<int> local16 = default(System.Nullable<int>);
                                    local16 = default(System.Nullable<int>);
                                    local16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] post_filename2");
                                    if (local16.HasValue) {
                                        result.post_filename2 = local16;
                                    }
                                }
                                else {
                                    if ((unpacked0 == "post_filename1")) {
                                        System.Nullable<int> local17 = default(System.Nullable<int>);
                                        local17 = default(System.Nullable<int>);
                                        local17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.Nullable`1[System.Int32] post_filename1");
                                        if (local17.HasValue) {
                                            result.post_filename1 = local17;
                                        }
                                    }
                                    else {
                                        if ((unpacked0 == "op_date")) {
                                            string local18 = default(string);
                                            local18 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.String op_date");
                                            if ((local18 != null)) {
                                                result.op_date = local18;
                                            }
                                        }
                                        else {
                                            if ((unpacked0 == "need_lp")) {
                                                System.Nullable<int> local19 = default(System.Nullable<int>);
                                                local19 = default(System.Nullable<int>);
                                                local19 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 need_lp");
                                                if (local19.HasValue) {
                                                    result.need_lp = local19.Value;
                                                }
                                            }
                                            else {
                                                if ((unpacked0 == "max_lesson_count")) {
                                                    System.Nullable<int> local20 = default(System.Nullable<int>);
                                                    local20 = default(System.Nullable<int>);
                                                    local20 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 max_lesson_count");
                                                    if (local20.HasValue) {
                                                        result.max_lesson_count = local20.Value;
                                                    }
                                                }
                                                else {
                                                    if ((unpacked0 == "lesson_type")) {
                                                        System.Nullable<int> local21 = default(System.Nullable<int>);
                                                        local21 = default(System.Nullable<int>);
                                                        local21 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_type");
                                                        if (local21.HasValue) {
                                                            result.lesson_type = local21.Value;
                                                        }
                                                    }
                                                    else {
                                                        if ((unpacked0 == "lesson_name_id")) {
                                                            System.Nullable<int> local22 = default(System.Nullable<int>);
                                                            local22 = default(System.Nullable<int>);
                                                            local22 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_name_id");
                                                            if (local22.HasValue) {
                                                                result.lesson_name_id = local22.Value;
                                                            }
                                                        }
                                                        else {
                                                            if ((unpacked0 == "lesson_id")) {
                                                                System.Nullable<int> local23 = default(System.Nullable<int>);
                                                                local23 = default(System.Nullable<int>);
                                                                local23 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "Int32 lesson_id");
                                                                if (local23.HasValue) {
                                                                    result.lesson_id = local23.Value;
                                                                }
                                                            }
                                                            else {
                                                                if ((unpacked0 == "ed_date")) {
                                                                    string local24 = default(string);
                                                                    local24 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLesson.MProgramLessonObject), "System.String ed_date");
                                                                    if ((local24 != null)) {
                                                                        result.ed_date = local24;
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
