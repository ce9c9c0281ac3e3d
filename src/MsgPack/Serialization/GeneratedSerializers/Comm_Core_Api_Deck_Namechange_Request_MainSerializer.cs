namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Deck_Namechange_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Deck.Namechange.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Deck_Namechange_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Deck.Namechange.Request.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "deck_name");
            this._serializer0.PackTo(packer, objectTree.deck_name);
            this._serializer0.PackTo(packer, "deck_no");
            this._serializer1.PackTo(packer, objectTree.deck_no);
            this._serializer0.PackTo(packer, "deck_type");
            this._serializer1.PackTo(packer, objectTree.deck_type);
        }

        protected override Comm.Core.Api.Deck.Namechange.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Deck.Namechange.Request.Main result = default(Comm.Core.Api.Deck.Namechange.Request.Main);
            result = new Comm.Core.Api.Deck.Namechange.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "System.String deck_name");
                }
                if ((nullable0 != null)) {
                    result.deck_name = nullable0;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "Int32 deck_no");
                }
                if (nullable1.HasValue) {
                    result.deck_no = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "Int32 deck_type");
                }
                if (nullable2.HasValue) {
                    result.deck_type = nullable2.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable3 = default(string);
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "MemberName");
                    if ((nullable3 != null)) {
                        id = nullable3;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "deck_type")) {
                        int? nullable4 = default(int?);
                        nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "Int32 deck_type");
                        if (nullable4.HasValue) {
                            result.deck_type = nullable4.Value;
                        }
                    }
                    else {
                        if ((id == "deck_no")) {
                            int? nullable5 = default(int?);
                            nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "Int32 deck_no");
                            if (nullable5.HasValue) {
                                result.deck_no = nullable5.Value;
                            }
                        }
                        else {
                            if ((id == "deck_name")) {
                                string nullable6 = default(string);
                                nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Request.Main), "System.String deck_name");
                                if ((nullable6 != null)) {
                                    result.deck_name = nullable6;
                                }
                            }
                            else {
                                unpacker.Skip();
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
