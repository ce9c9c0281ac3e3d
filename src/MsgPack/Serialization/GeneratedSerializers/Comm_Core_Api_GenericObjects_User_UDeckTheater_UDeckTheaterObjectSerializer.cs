namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UDeckTheater_UDeckTheaterObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UDeckTheater_UDeckTheaterObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "card_id_1");
            this._serializer1.PackTo(packer, objectTree.card_id_1);
            this._serializer0.PackTo(packer, "card_id_2");
            this._serializer1.PackTo(packer, objectTree.card_id_2);
            this._serializer0.PackTo(packer, "card_id_3");
            this._serializer1.PackTo(packer, objectTree.card_id_3);
            this._serializer0.PackTo(packer, "card_id_4");
            this._serializer1.PackTo(packer, objectTree.card_id_4);
            this._serializer0.PackTo(packer, "card_id_5");
            this._serializer1.PackTo(packer, objectTree.card_id_5);
            this._serializer0.PackTo(packer, "card_id_6");
            this._serializer1.PackTo(packer, objectTree.card_id_6);
            this._serializer0.PackTo(packer, "deck_name");
            this._serializer0.PackTo(packer, objectTree.deck_name);
            this._serializer0.PackTo(packer, "deck_no");
            this._serializer2.PackTo(packer, objectTree.deck_no);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject result = default(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject);
            result = new Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject();
            if (unpacker.IsArrayHeader) {
                int nextIndex = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedMember0;
                deserializedMember0 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_1");
                }
                if (deserializedMember0.HasValue) {
                    result.card_id_1 = deserializedMember0;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember1;
                deserializedMember1 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_2");
                }
                if (deserializedMember1.HasValue) {
                    result.card_id_2 = deserializedMember1;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember2;
                deserializedMember2 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_3");
                }
                if (deserializedMember2.HasValue) {
                    result.card_id_3 = deserializedMember2;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember3;
                deserializedMember3 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_4");
                }
                if (deserializedMember3.HasValue) {
                    result.card_id_4 = deserializedMember3;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember4;
                deserializedMember4 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_5");
                }
                if (deserializedMember4.HasValue) {
                    result.card_id_5 = deserializedMember4;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember5;
                deserializedMember5 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_6");
                }
                if (deserializedMember5.HasValue) {
                    result.card_id_6 = deserializedMember5;
                }
                nextIndex = (nextIndex + 1);
                string deserializedMember6;
                deserializedMember6 = null;
                if ((nextIndex < itemsCount)) {
                    deserializedMember6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.String deck_name");
                }
                if ((deserializedMember6 != null)) {
                    result.deck_name = deserializedMember6;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember7;
                deserializedMember7 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "Int32 deck_no");
                }
                if (deserializedMember7.HasValue) {
                    result.deck_no = deserializedMember7.Value;
                }
                nextIndex = (nextIndex + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = null;
                    string value = null;
                    value = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "MemberName");
                    if ((value != null)) {
                        key = value;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key == "deck_no")) {
                        System.Nullable<int> deserializedMember7;
                        deserializedMember7 = default(System.Nullable<int>);
                        deserializedMember7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "Int32 deck_no");
                        if (deserializedMember7.HasValue) {
                            result.deck_no = deserializedMember7.Value;
                        }
                    }
                    else if ((key == "deck_name")) {
                        string deserializedMember6;
                        deserializedMember6 = null;
                        deserializedMember6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.String deck_name");
                        if ((deserializedMember6 != null)) {
                            result.deck_name = deserializedMember6;
                        }
                    }
                    else if ((key == "card_id_6")) {
                        System.Nullable<int> deserializedMember5;
                        deserializedMember5 = default(System.Nullable<int>);
                        deserializedMember5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_6");
                        if (deserializedMember5.HasValue) {
                            result.card_id_6 = deserializedMember5;
                        }
                    }
                    else if ((key == "card_id_5")) {
                        System.Nullable<int> deserializedMember4;
                        deserializedMember4 = default(System.Nullable<int>);
                        deserializedMember4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_5");
                        if (deserializedMember4.HasValue) {
                            result.card_id_5 = deserializedMember4;
                        }
                    }
                    else if ((key == "card_id_4")) {
                        System.Nullable<int> deserializedMember3;
                        deserializedMember3 = default(System.Nullable<int>);
                        deserializedMember3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_4");
                        if (deserializedMember3.HasValue) {
                            result.card_id_4 = deserializedMember3;
                        }
                    }
                    else if ((key == "card_id_3")) {
                        System.Nullable<int> deserializedMember2;
                        deserializedMember2 = default(System.Nullable<int>);
                        deserializedMember2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_3");
                        if (deserializedMember2.HasValue) {
                            result.card_id_3 = deserializedMember2;
                        }
                    }
                    else if ((key == "card_id_2")) {
                        System.Nullable<int> deserializedMember1;
                        deserializedMember1 = default(System.Nullable<int>);
                        deserializedMember1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_2");
                        if (deserializedMember1.HasValue) {
                            result.card_id_2 = deserializedMember1;
                        }
                    }
                    else if ((key == "card_id_1")) {
                        System.Nullable<int> deserializedMember0;
                        deserializedMember0 = default(System.Nullable<int>);
                        deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject), "System.Nullable`1[System.Int32] card_id_1");
                        if (deserializedMember0.HasValue) {
                            result.card_id_1 = deserializedMember0;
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
