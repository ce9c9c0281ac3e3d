namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Tipping_Change_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Tipping.Change.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Tipping_Change_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Tipping.Change.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "change_card_bit");
            this._serializer1.PackTo(packer, objectTree.change_card_bit);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
        }

        protected override Comm.Core.Api.Tipping.Change.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Tipping.Change.Request.Main result = default(Comm.Core.Api.Tipping.Change.Request.Main);
            result = new Comm.Core.Api.Tipping.Change.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Tipping.Change.Request.Main), "Int32 change_card_bit");
                }
                if (nullable0.HasValue) {
                    result.change_card_bit = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Tipping.Change.Request.Main), "Int32 event_id");
                }
                if (nullable1.HasValue) {
                    result.event_id = nullable1.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable2 = default(string);
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Tipping.Change.Request.Main), "MemberName");
                    if ((nullable2 != null)) {
                        id = nullable2;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "event_id")) {
                        int? nullable3 = default(int?);
                        nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Tipping.Change.Request.Main), "Int32 event_id");
                        if (nullable3.HasValue) {
                            result.event_id = nullable3.Value;
                        }
                    }
                    else {
                        if ((id == "change_card_bit")) {
                            int? nullable4 = default(int?);
                            nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Tipping.Change.Request.Main), "Int32 change_card_bit");
                            if (nullable4.HasValue) {
                                result.change_card_bit = nullable4.Value;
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
