namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Work_Start_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Work.Start.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        public Comm_Core_Api_Work_Start_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Work.Start.Response.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "hash");
            this._serializer0.PackTo(packer, objectTree.hash);
        }

        protected override Comm.Core.Api.Work.Start.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Work.Start.Response.Main result = default(Comm.Core.Api.Work.Start.Response.Main);
            result = new Comm.Core.Api.Work.Start.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.Start.Response.Main), "System.String hash");
                }
                if ((nullable0 != null)) {
                    result.hash = nullable0;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable1 = default(string);
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.Start.Response.Main), "MemberName");
                    if ((nullable1 != null)) {
                        id = nullable1;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "hash")) {
                        string nullable2 = default(string);
                        nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.Start.Response.Main), "System.String hash");
                        if ((nullable2 != null)) {
                            result.hash = nullable2;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
