namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Concrete serializer for Comm.Core.Api.Mypage.Eventcheer.Request.Main.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class Comm_Core_Api_Mypage_Eventcheer_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventcheer.Request.Main> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Mypage_Eventcheer_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventcheer.Request.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
        }
        
        protected override Comm.Core.Api.Mypage.Eventcheer.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Mypage.Eventcheer.Request.Main result = default(Comm.Core.Api.Mypage.Eventcheer.Request.Main);
            result = new Comm.Core.Api.Mypage.Eventcheer.Request.Main();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int unpacking__length = 0;
                unpacking__length = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> unpacked_event_id = default(System.Nullable<int>);
                unpacked_event_id = new System.Nullable<int>();
                if ((i < unpacking__length)) {
                    unpacked_event_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Request.Main), "Int32 event_id");
                }
                if (unpacked_event_id.HasValue) {
                    result.event_id = unpacked_event_id.Value;
                }
                i = (i + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string unpacked_memberName = default(string);
                    unpacked_memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Request.Main), "MemberName");
                    if ((unpacked_memberName != null)) {
                        memberName = ((string)(unpacked_memberName));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "event_id")) {
                        System.Nullable<int> unpacked_event_id = default(System.Nullable<int>);
                        unpacked_event_id = new System.Nullable<int>();
                        unpacked_event_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Request.Main), "Int32 event_id");
                        if (unpacked_event_id.HasValue) {
                            result.event_id = unpacked_event_id.Value;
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
            else {
                return whenFalse;
            }
        }
    }
}
