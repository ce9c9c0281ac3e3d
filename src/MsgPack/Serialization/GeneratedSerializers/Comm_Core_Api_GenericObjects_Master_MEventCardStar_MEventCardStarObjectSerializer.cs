namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventCardStar_MEventCardStarObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MEventCardStar_MEventCardStarObjectSerializer(SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "count");
            this._serializer1.PackTo(packer, objectTree.count);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "star_level");
            this._serializer1.PackTo(packer, objectTree.star_level);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject result = default(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject();
            if (unpacker.IsArrayHeader) {
                int unpackerItemsCount = default(int);
                unpackerItemsCount = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < unpackerItemsCount)) {
                    System.Nullable<int> nullable0 = default(System.Nullable<int>);
                    nullable0 = null;
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 count");
                    if ((nullable0 != null)) {
                        result.count = nullable0.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((1 < unpackerItemsCount)) {
                    System.Nullable<int> nullable1 = default(System.Nullable<int>);
                    nullable1 = null;
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 event_id");
                    if ((nullable1 != null)) {
                        result.event_id = nullable1.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((2 < unpackerItemsCount)) {
                    System.Nullable<int> nullable2 = default(System.Nullable<int>);
                    nullable2 = null;
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 star_level");
                    if ((nullable2 != null)) {
                        result.star_level = nullable2.Value;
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
                    deserialized = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "MemberName");
                    if ((deserialized != null)) {
                        name = deserialized;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "star_level")) {
                        System.Nullable<int> nullable4 = default(System.Nullable<int>);
                        nullable4 = null;
                        nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 star_level");
                        if ((nullable4 != null)) {
                            result.star_level = nullable4.Value;
                        }
                    }
                    else {
                        if ((name == "event_id")) {
                            System.Nullable<int> nullable5 = default(System.Nullable<int>);
                            nullable5 = null;
                            nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 event_id");
                            if ((nullable5 != null)) {
                                result.event_id = nullable5.Value;
                            }
                        }
                        else {
                            if ((name == "count")) {
                                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                                nullable6 = null;
                                nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventCardStar.MEventCardStarObject), "Int32 count");
                                if ((nullable6 != null)) {
                                    result.count = nullable6.Value;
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
