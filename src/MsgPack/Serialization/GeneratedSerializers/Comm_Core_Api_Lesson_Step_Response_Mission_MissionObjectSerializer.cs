namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Response_Mission_MissionObjectSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject> {
        private MessagePackSerializer<string> _serializer0;
        public Comm_Core_Api_Lesson_Step_Response_Mission_MissionObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject objectTree) {
            packer.PackMapHeader(0);
        }

        protected override Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject result = default(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject);
            result = new Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable0 = default(string);
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Mission.MissionObject), "MemberName");
                    if ((nullable0 != null)) {
                        id = nullable0;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    unpacker.Skip();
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
