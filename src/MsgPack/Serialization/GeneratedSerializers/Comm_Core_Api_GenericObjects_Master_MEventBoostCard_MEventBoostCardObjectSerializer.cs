namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventBoostCard_MEventBoostCardObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MEventBoostCard_MEventBoostCardObjectSerializer(SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject objectTree) {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "bonus_event_point");
            this._serializer1.PackTo(packer, objectTree.bonus_event_point);
            this._serializer0.PackTo(packer, "boost_type");
            this._serializer1.PackTo(packer, objectTree.boost_type);
            this._serializer0.PackTo(packer, "card_id");
            this._serializer1.PackTo(packer, objectTree.card_id);
            this._serializer0.PackTo(packer, "event_boost_id");
            this._serializer1.PackTo(packer, objectTree.event_boost_id);
            this._serializer0.PackTo(packer, "parameter_coefficient");
            this._serializer0.PackTo(packer, objectTree.parameter_coefficient);
            this._serializer0.PackTo(packer, "set_flag");
            this._serializer1.PackTo(packer, objectTree.set_flag);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject result = default(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject();
            if (unpacker.IsArrayHeader) {
                int unpackerItemsCount = default(int);
                unpackerItemsCount = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < unpackerItemsCount)) {
                    System.Nullable<int> nullable0 = default(System.Nullable<int>);
                    nullable0 = null;
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 bonus_event_point");
                    if ((nullable0 != null)) {
                        result.bonus_event_point = nullable0.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((1 < unpackerItemsCount)) {
                    System.Nullable<int> nullable1 = default(System.Nullable<int>);
                    nullable1 = null;
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 boost_type");
                    if ((nullable1 != null)) {
                        result.boost_type = nullable1.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((2 < unpackerItemsCount)) {
                    System.Nullable<int> nullable2 = default(System.Nullable<int>);
                    nullable2 = null;
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 card_id");
                    if ((nullable2 != null)) {
                        result.card_id = nullable2.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((3 < unpackerItemsCount)) {
                    System.Nullable<int> nullable3 = default(System.Nullable<int>);
                    nullable3 = null;
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 event_boost_id");
                    if ((nullable3 != null)) {
                        result.event_boost_id = nullable3.Value;
                    }
                    else {
                    }
                }
                else {
                }
                if ((4 < unpackerItemsCount)) {
                    System.String nullable4 = default(System.String);
                    nullable4 = null;
                    nullable4 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "System.String parameter_coefficient");
                    if ((nullable4 != null)) {
                        result.parameter_coefficient = nullable4;
                    }
                    else {
                    }
                }
                else {
                }
                if ((5 < unpackerItemsCount)) {
                    System.Nullable<int> nullable5 = default(System.Nullable<int>);
                    nullable5 = null;
                    nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 set_flag");
                    if ((nullable5 != null)) {
                        result.set_flag = nullable5.Value;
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
                    deserialized = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "MemberName");
                    if ((deserialized != null)) {
                        name = deserialized;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "set_flag")) {
                        System.Nullable<int> nullable7 = default(System.Nullable<int>);
                        nullable7 = null;
                        nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 set_flag");
                        if ((nullable7 != null)) {
                            result.set_flag = nullable7.Value;
                        }
                    }
                    else {
                        if ((name == "parameter_coefficient")) {
                            System.String nullable8 = default(System.String);
                            nullable8 = null;
                            nullable8 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "System.String parameter_coefficient");
                            if ((nullable8 != null)) {
                                result.parameter_coefficient = nullable8;
                            }
                        }
                        else {
                            if ((name == "event_boost_id")) {
                                System.Nullable<int> nullable9 = default(System.Nullable<int>);
                                nullable9 = null;
                                nullable9 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 event_boost_id");
                                if ((nullable9 != null)) {
                                    result.event_boost_id = nullable9.Value;
                                }
                            }
                            else {
                                if ((name == "card_id")) {
                                    System.Nullable<int> nullable10 = default(System.Nullable<int>);
                                    nullable10 = null;
                                    nullable10 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 card_id");
                                    if ((nullable10 != null)) {
                                        result.card_id = nullable10.Value;
                                    }
                                }
                                else {
                                    if ((name == "boost_type")) {
                                        System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                        nullable11 = null;
                                        nullable11 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 boost_type");
                                        if ((nullable11 != null)) {
                                            result.boost_type = nullable11.Value;
                                        }
                                    }
                                    else {
                                        if ((name == "bonus_event_point")) {
                                            System.Nullable<int> nullable12 = default(System.Nullable<int>);
                                            nullable12 = null;
                                            nullable12 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventBoostCard.MEventBoostCardObject), "Int32 bonus_event_point");
                                            if ((nullable12 != null)) {
                                                result.bonus_event_point = nullable12.Value;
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
