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
    public class Comm_Core_Api_Card_Bloom_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Card.Bloom.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<long> _serializer1;
        
        public Comm_Core_Api_Card_Bloom_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Bloom.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "base_card_no");
            this._serializer1.PackTo(packer, objectTree.base_card_no);
            this._serializer0.PackTo(packer, "material_card_no");
            this._serializer1.PackTo(packer, objectTree.material_card_no);
        }
        
        protected override Comm.Core.Api.Card.Bloom.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Bloom.Request.Main result = default(Comm.Core.Api.Card.Bloom.Request.Main);
            result = new Comm.Core.Api.Card.Bloom.Request.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<long> nullable = default(System.Nullable<long>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Bloom.Request.Main), "Int64 base_card_no");
                }
                if (nullable.HasValue) {
                    result.base_card_no = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<long> nullable0 = default(System.Nullable<long>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Bloom.Request.Main), "Int64 material_card_no");
                }
                if (nullable0.HasValue) {
                    result.material_card_no = nullable0.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Bloom.Request.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "material_card_no")) {
                        System.Nullable<long> nullable = default(System.Nullable<long>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Bloom.Request.Main), "Int64 material_card_no");
                        if (nullable.HasValue) {
                            result.material_card_no = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "base_card_no")) {
                            System.Nullable<long> nullable0 = default(System.Nullable<long>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Bloom.Request.Main), "Int64 base_card_no");
                            if (nullable0.HasValue) {
                                result.base_card_no = nullable0.Value;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
