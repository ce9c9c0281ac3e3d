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
    public class Comm_Core_Api_Shop_Support_Response_GetList_GetListObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Shop.Support.Response.GetList.GetListObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<uint> _serializer1;
        
        public Comm_Core_Api_Shop_Support_Response_GetList_GetListObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<uint>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Support.Response.GetList.GetListObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "in_date");
            this._serializer0.PackTo(packer, objectTree.in_date);
            this._serializer0.PackTo(packer, "num");
            this._serializer1.PackTo(packer, objectTree.num);
            this._serializer0.PackTo(packer, "price");
            this._serializer1.PackTo(packer, objectTree.price);
        }
        
        protected override Comm.Core.Api.Shop.Support.Response.GetList.GetListObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Shop.Support.Response.GetList.GetListObject result = default(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject);
            result = new Comm.Core.Api.Shop.Support.Response.GetList.GetListObject();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "System.String in_date");
                }
                if ((nullable != null)) {
                    result.in_date = nullable;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<uint> nullable0 = default(System.Nullable<uint>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "UInt32 num");
                }
                if (nullable0.HasValue) {
                    result.num = nullable0.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "UInt32 price");
                }
                if (nullable1.HasValue) {
                    result.price = nullable1.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "num")) {
                        System.Nullable<uint> nullable = default(System.Nullable<uint>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "UInt32 num");
                        if (nullable.HasValue) {
                            result.num = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "price")) {
                            System.Nullable<uint> nullable0 = default(System.Nullable<uint>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "UInt32 price");
                            if (nullable0.HasValue) {
                                result.price = nullable0.Value;
                            }
                        }
                        else {
                            if ((memberName == "in_date")) {
                                string nullable1 = default(string);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Support.Response.GetList.GetListObject), "System.String in_date");
                                if ((nullable1 != null)) {
                                    result.in_date = nullable1;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
