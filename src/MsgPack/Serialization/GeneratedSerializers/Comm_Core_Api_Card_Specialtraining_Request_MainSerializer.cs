namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuild" +
        "er", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Card_Specialtraining_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Card.Specialtraining.Request.Main> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<long> _serializer1;
        
        public Comm_Core_Api_Card_Specialtraining_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Specialtraining.Request.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "card_no");
            this._serializer1.PackTo(packer, objectTree.card_no);
        }
        
        protected override Comm.Core.Api.Card.Specialtraining.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Specialtraining.Request.Main result = default(Comm.Core.Api.Card.Specialtraining.Request.Main);
            result = new Comm.Core.Api.Card.Specialtraining.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount0 = default(int);
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < itemsCount0)) {
                    System.Nullable<long> nullable0 = default(System.Nullable<long>);
                    nullable0 = new System.Nullable<long>();
                    nullable0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Request.Main), "Int64 card_no");
                    if (nullable0.HasValue) {
                        result.card_no = nullable0.Value;
                    }
                }
            }
            else {
                int memberCount0 = default(int);
                memberCount0 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount0); i = (i + 1)) {
                    string key0 = default(string);
                    string unpackHelper0 = default(string);
                    unpackHelper0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Request.Main), "MemberName");
                    if ((unpackHelper0 != null)) {
                        key0 = unpackHelper0;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "card_no")) {
                        System.Nullable<long> nullable1 = default(System.Nullable<long>);
                        nullable1 = new System.Nullable<long>();
                        nullable1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Request.Main), "Int64 card_no");
                        if (nullable1.HasValue) {
                            result.card_no = nullable1.Value;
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
