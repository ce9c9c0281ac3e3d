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
    public class Comm_Core_Api_Shop_Androidverify_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Shop.Androidverify.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        public Comm_Core_Api_Shop_Androidverify_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Androidverify.Request.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "purchase_data");
            this._serializer0.PackTo(packer, objectTree.purchase_data);
            this._serializer0.PackTo(packer, "signature");
            this._serializer0.PackTo(packer, objectTree.signature);
        }
        
        protected override Comm.Core.Api.Shop.Androidverify.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Shop.Androidverify.Request.Main result = default(Comm.Core.Api.Shop.Androidverify.Request.Main);
            result = new Comm.Core.Api.Shop.Androidverify.Request.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Androidverify.Request.Main), "System.String purchase_data");
                }
                if ((nullable != null)) {
                    result.purchase_data = nullable;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable0 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Androidverify.Request.Main), "System.String signature");
                }
                if ((nullable0 != null)) {
                    result.signature = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Androidverify.Request.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "signature")) {
                        string nullable = default(string);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Androidverify.Request.Main), "System.String signature");
                        if ((nullable != null)) {
                            result.signature = nullable;
                        }
                    }
                    else {
                        if ((memberName == "purchase_data")) {
                            string nullable0 = default(string);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Androidverify.Request.Main), "System.String purchase_data");
                            if ((nullable0 != null)) {
                                result.purchase_data = nullable0;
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
