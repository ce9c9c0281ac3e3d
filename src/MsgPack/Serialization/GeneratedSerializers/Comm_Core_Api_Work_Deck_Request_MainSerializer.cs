namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Work_Deck_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Work.Deck.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<long> _serializer1;
        public Comm_Core_Api_Work_Deck_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Work.Deck.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "card_no_1");
            this._serializer1.PackTo(packer, objectTree.card_no_1);
            this._serializer0.PackTo(packer, "card_no_2");
            this._serializer1.PackTo(packer, objectTree.card_no_2);
        }

        protected override Comm.Core.Api.Work.Deck.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Work.Deck.Request.Main result = default(Comm.Core.Api.Work.Deck.Request.Main);
            result = new Comm.Core.Api.Work.Deck.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                long? nullable1 = default(long?);
                if ((0 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Work.Deck.Request.Main), "Int64 card_no_1");
                }
                if (nullable1.HasValue) {
                    result.card_no_1 = nullable1.Value;
                }
                long? nullable2 = default(long?);
                if ((1 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Work.Deck.Request.Main), "Int64 card_no_2");
                }
                if (nullable2.HasValue) {
                    result.card_no_2 = nullable2.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable3 = default(string);
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.Deck.Request.Main), "MemberName");
                    if ((nullable3 != null)) {
                        id = nullable3;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "card_no_2")) {
                        long? nullable4 = default(long?);
                        nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Work.Deck.Request.Main), "Int64 card_no_2");
                        if (nullable4.HasValue) {
                            result.card_no_2 = nullable4.Value;
                        }
                    }
                    else {
                        if ((id == "card_no_1")) {
                            long? nullable5 = default(long?);
                            nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Work.Deck.Request.Main), "Int64 card_no_1");
                            if (nullable5.HasValue) {
                                result.card_no_1 = nullable5.Value;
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
