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
    public class Comm_Core_Api_Shop_Sp_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Shop.Sp.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        public Comm_Core_Api_Shop_Sp_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Sp.Request.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "consume_type");
            this._serializer1.PackTo(packer, objectTree.consume_type);
            this._serializer0.PackTo(packer, "count");
            this._serializer1.PackTo(packer, objectTree.count);
            this._serializer0.PackTo(packer, "id");
            this._serializer2.PackTo(packer, objectTree.id);
        }
        
        protected override Comm.Core.Api.Shop.Sp.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Shop.Sp.Request.Main result = default(Comm.Core.Api.Shop.Sp.Request.Main);
            result = new Comm.Core.Api.Shop.Sp.Request.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "Int32 consume_type");
                }
                if (nullable.HasValue) {
                    result.consume_type = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "Int32 count");
                }
                if (nullable0.HasValue) {
                    result.count = nullable0.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "System.Nullable`1[System.Int32] id");
                }
                if (nullable1.HasValue) {
                    result.id = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "count")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "Int32 count");
                        if (nullable.HasValue) {
                            result.count = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "id")) {
                            System.Nullable<int> nullable0 = default(System.Nullable<int>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "System.Nullable`1[System.Int32] id");
                            if (nullable0.HasValue) {
                                result.id = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "consume_type")) {
                                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Sp.Request.Main), "Int32 consume_type");
                                if (nullable1.HasValue) {
                                    result.consume_type = nullable1.Value;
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
