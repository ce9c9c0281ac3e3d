namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProgramLessonMission_MProgramLessonMissionObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MProgramLessonMission_MProgramLessonMissionObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject objectTree) {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "mission_id");
            this._serializer1.PackTo(packer, objectTree.mission_id);
            this._serializer0.PackTo(packer, "mission_option");
            this._serializer0.PackTo(packer, objectTree.mission_option);
            this._serializer0.PackTo(packer, "mission_type");
            this._serializer1.PackTo(packer, objectTree.mission_type);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject);
            result = new Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject();
            if (unpacker.IsArrayHeader) {
                int nullCount0 = default(int);
                nullCount0 = 0;
                int itemsCount0 = default(int);
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> local0 = default(System.Nullable<int>);
                local0 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 lesson_id");
                }
                if (local0.HasValue) {
                    result.lesson_id = local0.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local1 = default(System.Nullable<int>);
                local1 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 mission_id");
                }
                if (local1.HasValue) {
                    result.mission_id = local1.Value;
                }
                nullCount0 = (nullCount0 + 1);
                string local2 = default(string);
                if ((nullCount0 < itemsCount0)) {
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "System.String mission_option");
                }
                if ((local2 != null)) {
                    result.mission_option = local2;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local3 = default(System.Nullable<int>);
                local3 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 mission_type");
                }
                if (local3.HasValue) {
                    result.mission_type = local3.Value;
                }
                nullCount0 = (nullCount0 + 1);
                System.Nullable<int> local4 = default(System.Nullable<int>);
                local4 = default(System.Nullable<int>);
                if ((nullCount0 < itemsCount0)) {
                    local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 program_id");
                }
                if (local4.HasValue) {
                    result.program_id = local4.Value;
                }
                nullCount0 = (nullCount0 + 1);
            }
            else {
                int itemsCount1 = default(int);
                itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string unpacked0 = default(string);
                    string local5 = default(string);
                    local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "MemberName");
                    if ((local5 != null)) {
                        unpacked0 = local5;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacked0 == "program_id")) {
                        System.Nullable<int> local6 = default(System.Nullable<int>);
                        local6 = default(System.Nullable<int>);
                        local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 program_id");
                        if (local6.HasValue) {
                            result.program_id = local6.Value;
                        }
                    }
                    else {
                        if ((unpacked0 == "mission_type")) {
                            System.Nullable<int> local7 = default(System.Nullable<int>);
                            local7 = default(System.Nullable<int>);
                            local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 mission_type");
                            if (local7.HasValue) {
                                result.mission_type = local7.Value;
                            }
                        }
                        else {
                            if ((unpacked0 == "mission_option")) {
                                string local8 = default(string);
                                local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "System.String mission_option");
                                if ((local8 != null)) {
                                    result.mission_option = local8;
                                }
                            }
                            else {
                                if ((unpacked0 == "mission_id")) {
                                    System.Nullable<int> local9 = default(System.Nullable<int>);
                                    local9 = default(System.Nullable<int>);
                                    local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 mission_id");
                                    if (local9.HasValue) {
                                        result.mission_id = local9.Value;
                                    }
                                }
                                else {
                                    if ((unpacked0 == "lesson_id")) {
                                        System.Nullable<int> local10 = default(System.Nullable<int>);
                                        local10 = default(System.Nullable<int>);
                                        local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonMission.MProgramLessonMissionObject), "Int32 lesson_id");
                                        if (local10.HasValue) {
                                            result.lesson_id = local10.Value;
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
