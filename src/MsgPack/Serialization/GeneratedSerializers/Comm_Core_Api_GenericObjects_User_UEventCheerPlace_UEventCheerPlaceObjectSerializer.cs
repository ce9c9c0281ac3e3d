namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<long> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UEventCheerPlace_UEventCheerPlaceObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "chara_id");
            this._serializer1.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "cheer_point");
            this._serializer2.PackTo(packer, objectTree.cheer_point);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "up_date");
            this._serializer0.PackTo(packer, objectTree.up_date);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject result = default(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject);
            result = new Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject();
            if (unpacker.IsArrayHeader) {
                int nextIndex = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedMember0;
                deserializedMember0 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int32 chara_id");
                }
                if (deserializedMember0.HasValue) {
                    result.chara_id = deserializedMember0.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<long> deserializedMember1;
                deserializedMember1 = default(System.Nullable<long>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int64 cheer_point");
                }
                if (deserializedMember1.HasValue) {
                    result.cheer_point = deserializedMember1.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember2;
                deserializedMember2 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int32 event_id");
                }
                if (deserializedMember2.HasValue) {
                    result.event_id = deserializedMember2.Value;
                }
                nextIndex = (nextIndex + 1);
                string deserializedMember3;
                deserializedMember3 = null;
                if ((nextIndex < itemsCount)) {
                    deserializedMember3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "System.String up_date");
                }
                if ((deserializedMember3 != null)) {
                    result.up_date = deserializedMember3;
                }
                nextIndex = (nextIndex + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = null;
                    string value = null;
                    value = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "MemberName");
                    if ((value != null)) {
                        key = value;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key == "up_date")) {
                        string deserializedMember3;
                        deserializedMember3 = null;
                        deserializedMember3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "System.String up_date");
                        if ((deserializedMember3 != null)) {
                            result.up_date = deserializedMember3;
                        }
                    }
                    else if ((key == "event_id")) {
                        System.Nullable<int> deserializedMember2;
                        deserializedMember2 = default(System.Nullable<int>);
                        deserializedMember2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int32 event_id");
                        if (deserializedMember2.HasValue) {
                            result.event_id = deserializedMember2.Value;
                        }
                    }
                    else if ((key == "cheer_point")) {
                        System.Nullable<long> deserializedMember1;
                        deserializedMember1 = default(System.Nullable<long>);
                        deserializedMember1 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int64 cheer_point");
                        if (deserializedMember1.HasValue) {
                            result.cheer_point = deserializedMember1.Value;
                        }
                    }
                    else if ((key == "chara_id")) {
                        System.Nullable<int> deserializedMember0;
                        deserializedMember0 = default(System.Nullable<int>);
                        deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEventCheerPlace.UEventCheerPlaceObject), "Int32 chara_id");
                        if (deserializedMember0.HasValue) {
                            result.chara_id = deserializedMember0.Value;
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
