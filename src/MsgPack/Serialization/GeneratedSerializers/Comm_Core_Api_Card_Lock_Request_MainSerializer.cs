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
    public class Comm_Core_Api_Card_Lock_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Card.Lock.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<long> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Card_Lock_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Lock.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "card_no");
            this._serializer1.PackTo(packer, objectTree.card_no);
            this._serializer0.PackTo(packer, "favorite_flag");
            this._serializer2.PackTo(packer, objectTree.favorite_flag);
        }
        
        protected override Comm.Core.Api.Card.Lock.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Lock.Request.Main result = default(Comm.Core.Api.Card.Lock.Request.Main);
            result = new Comm.Core.Api.Card.Lock.Request.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<long> nullable = default(System.Nullable<long>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Lock.Request.Main), "Int64 card_no");
                }
                if (nullable.HasValue) {
                    result.card_no = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Lock.Request.Main), "Int32 favorite_flag");
                }
                if (nullable0.HasValue) {
                    result.favorite_flag = nullable0.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Lock.Request.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "favorite_flag")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Lock.Request.Main), "Int32 favorite_flag");
                        if (nullable.HasValue) {
                            result.favorite_flag = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "card_no")) {
                            System.Nullable<long> nullable0 = default(System.Nullable<long>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Lock.Request.Main), "Int64 card_no");
                            if (nullable0.HasValue) {
                                result.card_no = nullable0.Value;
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
