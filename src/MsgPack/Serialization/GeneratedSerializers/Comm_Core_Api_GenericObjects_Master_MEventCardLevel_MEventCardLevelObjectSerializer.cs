namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventCardLevel_MEventCardLevelObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<long> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MEventCardLevel_MEventCardLevelObjectSerializer(SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "card_level");
            this._serializer1.PackTo(packer, objectTree.card_level);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "point");
            this._serializer2.PackTo(packer, objectTree.point);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject result = default(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject();
            if (unpacker.IsArrayHeader) {
                int unpackerItemsCount = default(int);
                unpackerItemsCount = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < unpackerItemsCount)) {
                    System.Nullable<int> nullable0 = default(System.Nullable<int>);
                    nullable0 = null;
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int32 card_level");
                    if ((nullable0 != null)) {
                        result.card_level = nullable0.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((1 < unpackerItemsCount)) {
                    System.Nullable<int> nullable1 = default(System.Nullable<int>);
                    nullable1 = null;
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int32 event_id");
                    if ((nullable1 != null)) {
                        result.event_id = nullable1.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((2 < unpackerItemsCount)) {
                    System.Nullable<long> nullable2 = default(System.Nullable<long>);
                    nullable2 = null;
                    nullable2 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int64 point");
                    if ((nullable2 != null)) {
                        result.point = nullable2.Value;
                    }
                    else {
                    }
                }
                else {
                }
            }
            else {
                int itemsCount = default(int);
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (
                ; (0 < itemsCount); 
                ) {
                    string name = default(string);
                    System.String deserialized = default(System.String);
                    deserialized = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "MemberName");
                    if ((deserialized != null)) {
                        name = deserialized;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "point")) {
                        System.Nullable<long> nullable3 = default(System.Nullable<long>);
                        nullable3 = null;
                        nullable3 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int64 point");
                        if ((nullable3 != null)) {
                            result.point = nullable3.Value;
                        }
                    }
                    else {
                        if ((name == "event_id")) {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = null;
                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int32 event_id");
                            if ((nullable4 != null)) {
                                result.event_id = nullable4.Value;
                            }
                        }
                        else {
                            if ((name == "card_level")) {
                                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                                nullable5 = null;
                                nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardLevel.MEventCardLevelObject), "Int32 card_level");
                                if ((nullable5 != null)) {
                                    result.card_level = nullable5.Value;
                                }
                            }
                            else {
                                unpacker.Skip();
                            }
                        }
                    }
                    itemsCount = (itemsCount - 1);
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
