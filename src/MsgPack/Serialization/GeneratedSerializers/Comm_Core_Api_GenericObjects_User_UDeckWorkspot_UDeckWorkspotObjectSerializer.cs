namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UDeckWorkspot_UDeckWorkspotObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<long> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UDeckWorkspot_UDeckWorkspotObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "card_no_1");
            this._serializer1.PackTo(packer, objectTree.card_no_1);
            this._serializer0.PackTo(packer, "card_no_2");
            this._serializer1.PackTo(packer, objectTree.card_no_2);
            this._serializer0.PackTo(packer, "deck_name");
            this._serializer0.PackTo(packer, objectTree.deck_name);
            this._serializer0.PackTo(packer, "deck_no");
            this._serializer2.PackTo(packer, objectTree.deck_no);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject result = default(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject);
            result = new Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject();
            if (unpacker.IsArrayHeader) {
                int nextIndex = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<long> deserializedMember0;
                deserializedMember0 = default(System.Nullable<long>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int64 card_no_1");
                }
                if (deserializedMember0.HasValue) {
                    result.card_no_1 = deserializedMember0.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<long> deserializedMember1;
                deserializedMember1 = default(System.Nullable<long>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int64 card_no_2");
                }
                if (deserializedMember1.HasValue) {
                    result.card_no_2 = deserializedMember1.Value;
                }
                nextIndex = (nextIndex + 1);
                string deserializedMember2;
                deserializedMember2 = null;
                if ((nextIndex < itemsCount)) {
                    deserializedMember2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "System.String deck_name");
                }
                if ((deserializedMember2 != null)) {
                    result.deck_name = deserializedMember2;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember3;
                deserializedMember3 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int32 deck_no");
                }
                if (deserializedMember3.HasValue) {
                    result.deck_no = deserializedMember3.Value;
                }
                nextIndex = (nextIndex + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = null;
                    string value = null;
                    value = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "MemberName");
                    if ((value != null)) {
                        key = value;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key == "deck_no")) {
                        System.Nullable<int> deserializedMember3;
                        deserializedMember3 = default(System.Nullable<int>);
                        deserializedMember3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int32 deck_no");
                        if (deserializedMember3.HasValue) {
                            result.deck_no = deserializedMember3.Value;
                        }
                    }
                    else if ((key == "deck_name")) {
                        string deserializedMember2;
                        deserializedMember2 = null;
                        deserializedMember2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "System.String deck_name");
                        if ((deserializedMember2 != null)) {
                            result.deck_name = deserializedMember2;
                        }
                    }
                    else if ((key == "card_no_2")) {
                        System.Nullable<long> deserializedMember1;
                        deserializedMember1 = default(System.Nullable<long>);
                        deserializedMember1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int64 card_no_2");
                        if (deserializedMember1.HasValue) {
                            result.card_no_2 = deserializedMember1.Value;
                        }
                    }
                    else if ((key == "card_no_1")) {
                        System.Nullable<long> deserializedMember0;
                        deserializedMember0 = default(System.Nullable<long>);
                        deserializedMember0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckWorkspot.UDeckWorkspotObject), "Int64 card_no_1");
                        if (deserializedMember0.HasValue) {
                            result.card_no_1 = deserializedMember0.Value;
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
            else {
                return whenFalse;
            }
        }
    }
}
