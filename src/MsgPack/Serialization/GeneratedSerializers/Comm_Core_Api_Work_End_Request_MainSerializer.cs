namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Work_End_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Work.End.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Work_End_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Work.End.Request.Main objectTree) {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "get_coin");
            this._serializer1.PackTo(packer, objectTree.get_coin);
            this._serializer0.PackTo(packer, "get_item_count");
            this._serializer1.PackTo(packer, objectTree.get_item_count);
            this._serializer0.PackTo(packer, "hash");
            this._serializer0.PackTo(packer, objectTree.hash);
            this._serializer0.PackTo(packer, "workarea_id");
            this._serializer1.PackTo(packer, objectTree.workarea_id);
            this._serializer0.PackTo(packer, "workspot_id");
            this._serializer1.PackTo(packer, objectTree.workspot_id);
        }

        protected override Comm.Core.Api.Work.End.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Work.End.Request.Main result = default(Comm.Core.Api.Work.End.Request.Main);
            result = new Comm.Core.Api.Work.End.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 get_coin");
                }
                if (nullable0.HasValue) {
                    result.get_coin = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 get_item_count");
                }
                if (nullable1.HasValue) {
                    result.get_item_count = nullable1.Value;
                }
                string nullable2 = default(string);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "System.String hash");
                }
                if ((nullable2 != null)) {
                    result.hash = nullable2;
                }
                int? nullable3 = default(int?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 workarea_id");
                }
                if (nullable3.HasValue) {
                    result.workarea_id = nullable3.Value;
                }
                int? nullable4 = default(int?);
                if ((4 < itemsCount)) {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 workspot_id");
                }
                if (nullable4.HasValue) {
                    result.workspot_id = nullable4.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable5 = default(string);
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "MemberName");
                    if ((nullable5 != null)) {
                        id = nullable5;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "workspot_id")) {
                        int? nullable6 = default(int?);
                        nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 workspot_id");
                        if (nullable6.HasValue) {
                            result.workspot_id = nullable6.Value;
                        }
                    }
                    else {
                        if ((id == "workarea_id")) {
                            int? nullable7 = default(int?);
                            nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 workarea_id");
                            if (nullable7.HasValue) {
                                result.workarea_id = nullable7.Value;
                            }
                        }
                        else {
                            if ((id == "hash")) {
                                string nullable8 = default(string);
                                nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "System.String hash");
                                if ((nullable8 != null)) {
                                    result.hash = nullable8;
                                }
                            }
                            else {
                                if ((id == "get_item_count")) {
                                    int? nullable9 = default(int?);
                                    nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 get_item_count");
                                    if (nullable9.HasValue) {
                                        result.get_item_count = nullable9.Value;
                                    }
                                }
                                else {
                                    if ((id == "get_coin")) {
                                        int? nullable10 = default(int?);
                                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Request.Main), "Int32 get_coin");
                                        if (nullable10.HasValue) {
                                            result.get_coin = nullable10.Value;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
