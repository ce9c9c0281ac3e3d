namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Internal implementation class of <see cref="T:MsgPack.Serialization.MessagePackSerializer`1"/>.
    /// </summary>
    /// <remarks>
    /// Do not use this type directly.
    /// This type and members are intended to be used by auto generated code.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Shop_Support_Response_ConsumeList_ConsumeListObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<int>> _serializer3;
        
        public Comm_Core_Api_Shop_Support_Response_ConsumeList_ConsumeListObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<System.Nullable<int>>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "consume_message_id");
            this._serializer1.PackTo(packer, objectTree.consume_message_id);
            this._serializer0.PackTo(packer, "in_date");
            this._serializer0.PackTo(packer, objectTree.in_date);
            this._serializer0.PackTo(packer, "num");
            this._serializer2.PackTo(packer, objectTree.num);
            this._serializer0.PackTo(packer, "option_name_id");
            this._serializer3.PackTo(packer, objectTree.option_name_id);
        }
        
        protected override Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject result = default(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject);
            result = new Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "Int32 consume_message_id");
                }
                if (nullable.HasValue) {
                    result.consume_message_id = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable0 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "System.String in_date");
                }
                if ((nullable0 != null)) {
                    result.in_date = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "UInt32 num");
                }
                if (nullable1.HasValue) {
                    result.num = nullable1.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "System.Nullable`1[System.Int32] option_name_id");
                }
                if (nullable2.HasValue) {
                    result.option_name_id = nullable2;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "num")) {
                        System.Nullable<uint> nullable = default(System.Nullable<uint>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "UInt32 num");
                        if (nullable.HasValue) {
                            result.num = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "option_name_id")) {
                            System.Nullable<int> nullable0 = default(System.Nullable<int>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "System.Nullable`1[System.Int32] option_name_id");
                            if (nullable0.HasValue) {
                                result.option_name_id = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "consume_message_id")) {
                                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "Int32 consume_message_id");
                                if (nullable1.HasValue) {
                                    result.consume_message_id = nullable1.Value;
                                }
                            }
                            else {
                                if ((memberName == "in_date")) {
                                    string nullable2 = default(string);
                                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject), "System.String in_date");
                                    if ((nullable2 != null)) {
                                        result.in_date = nullable2;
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
