namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuild" +
        "er", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Card_Sell_Response_User_UserObjectSerializer : MessagePackSerializer<Comm.Core.Api.Card.Sell.Response.User.UserObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        public Comm_Core_Api_Card_Sell_Response_User_UserObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Sell.Response.User.UserObject objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "card_storage_count");
            this._serializer1.PackTo(packer, objectTree.card_storage_count);
        }
        
        protected override Comm.Core.Api.Card.Sell.Response.User.UserObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Sell.Response.User.UserObject result = default(Comm.Core.Api.Card.Sell.Response.User.UserObject);
            result = new Comm.Core.Api.Card.Sell.Response.User.UserObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount0 = default(int);
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < itemsCount0)) {
                    System.Nullable<int> nullable0 = default(System.Nullable<int>);
                    nullable0 = new System.Nullable<int>();
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Sell.Response.User.UserObject), "System.Nullable`1[System.Int32] card_storage_count");
                    if (nullable0.HasValue) {
                        result.card_storage_count = nullable0;
                    }
                }
            }
            else {
                int memberCount0 = default(int);
                memberCount0 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount0); i = (i + 1)) {
                    string key0 = default(string);
                    string unpackHelper0 = default(string);
                    unpackHelper0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Sell.Response.User.UserObject), "MemberName");
                    if ((unpackHelper0 != null)) {
                        key0 = unpackHelper0;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "card_storage_count")) {
                        System.Nullable<int> nullable1 = default(System.Nullable<int>);
                        nullable1 = new System.Nullable<int>();
                        nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Sell.Response.User.UserObject), "System.Nullable`1[System.Int32] card_storage_count");
                        if (nullable1.HasValue) {
                            result.card_storage_count = nullable1;
                        }
                    }
                    else {
                        unpacker.Skip();
                    }
                }
            }
            return result;
        }
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            return whenFalse;
        }
    }
}
