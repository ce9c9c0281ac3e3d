namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UWorkspotChara_UWorkspotCharaObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<long> _serializer2;
        public Comm_Core_Api_GenericObjects_User_UWorkspotChara_UWorkspotCharaObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long>(schema2);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "workarea_id");
            this._serializer1.PackTo(packer, objectTree.workarea_id);
            this._serializer0.PackTo(packer, "workspot_chara_bit");
            this._serializer2.PackTo(packer, objectTree.workspot_chara_bit);
            this._serializer0.PackTo(packer, "workspot_id");
            this._serializer1.PackTo(packer, objectTree.workspot_id);
        }

        protected override Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject result = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject);
            result = new Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workarea_id");
                }
                if (nullable0.HasValue) {
                    result.workarea_id = nullable0.Value;
                }
                long? nullable1 = default(long?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int64 workspot_chara_bit");
                }
                if (nullable1.HasValue) {
                    result.workspot_chara_bit = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workspot_id");
                }
                if (nullable2.HasValue) {
                    result.workspot_id = nullable2.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable3 = default(string);
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "MemberName");
                    if ((nullable3 != null)) {
                        id = nullable3;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "workspot_id")) {
                        int? nullable4 = default(int?);
                        nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workspot_id");
                        if (nullable4.HasValue) {
                            result.workspot_id = nullable4.Value;
                        }
                    }
                    else {
                        if ((id == "workspot_chara_bit")) {
                            long? nullable5 = default(long?);
                            nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int64 workspot_chara_bit");
                            if (nullable5.HasValue) {
                                result.workspot_chara_bit = nullable5.Value;
                            }
                        }
                        else {
                            if ((id == "workarea_id")) {
                                int? nullable6 = default(int?);
                                nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject), "Int32 workarea_id");
                                if (nullable6.HasValue) {
                                    result.workarea_id = nullable6.Value;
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
