namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UEvent.UEventObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<long> _serializer2;
        
        private MessagePackSerializer<System.Nullable<long>> _serializer3;
        
        public Comm_Core_Api_GenericObjects_User_UEvent_UEventObjectSerializer(SerializationContext context) : 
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
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<System.Nullable<long>>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UEvent.UEventObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "add_performance_level_flag");
            this._serializer1.PackTo(packer, objectTree.add_performance_level_flag);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "event_point");
            this._serializer2.PackTo(packer, objectTree.event_point);
            this._serializer0.PackTo(packer, "remaining_event_point");
            this._serializer3.PackTo(packer, objectTree.remaining_event_point);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UEvent.UEventObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UEvent.UEventObject result = default(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject);
            result = new Comm.Core.Api.GenericObjects.User.UEvent.UEventObject();
            if (unpacker.IsArrayHeader) {
                int nextIndex = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedMember0;
                deserializedMember0 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int32 add_performance_level_flag");
                }
                if (deserializedMember0.HasValue) {
                    result.add_performance_level_flag = deserializedMember0.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<int> deserializedMember1;
                deserializedMember1 = default(System.Nullable<int>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int32 event_id");
                }
                if (deserializedMember1.HasValue) {
                    result.event_id = deserializedMember1.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<long> deserializedMember2;
                deserializedMember2 = default(System.Nullable<long>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember2 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int64 event_point");
                }
                if (deserializedMember2.HasValue) {
                    result.event_point = deserializedMember2.Value;
                }
                nextIndex = (nextIndex + 1);
                System.Nullable<long> deserializedMember3;
                deserializedMember3 = default(System.Nullable<long>);
                if ((nextIndex < itemsCount)) {
                    deserializedMember3 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "System.Nullable`1[System.Int64] remaining_event_point");
                }
                if (deserializedMember3.HasValue) {
                    result.remaining_event_point = deserializedMember3;
                }
                nextIndex = (nextIndex + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = null;
                    string value = null;
                    value = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "MemberName");
                    if ((value != null)) {
                        key = value;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key == "remaining_event_point")) {
                        System.Nullable<long> deserializedMember3;
                        deserializedMember3 = default(System.Nullable<long>);
                        deserializedMember3 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "System.Nullable`1[System.Int64] remaining_event_point");
                        if (deserializedMember3.HasValue) {
                            result.remaining_event_point = deserializedMember3;
                        }
                    }
                    else if ((key == "event_point")) {
                        System.Nullable<long> deserializedMember2;
                        deserializedMember2 = default(System.Nullable<long>);
                        deserializedMember2 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int64 event_point");
                        if (deserializedMember2.HasValue) {
                            result.event_point = deserializedMember2.Value;
                        }
                    }
                    else if ((key == "event_id")) {
                        System.Nullable<int> deserializedMember1;
                        deserializedMember1 = default(System.Nullable<int>);
                        deserializedMember1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int32 event_id");
                        if (deserializedMember1.HasValue) {
                            result.event_id = deserializedMember1.Value;
                        }
                    }
                    else if ((key == "add_performance_level_flag")) {
                        System.Nullable<int> deserializedMember0;
                        deserializedMember0 = default(System.Nullable<int>);
                        deserializedMember0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UEvent.UEventObject), "Int32 add_performance_level_flag");
                        if (deserializedMember0.HasValue) {
                            result.add_performance_level_flag = deserializedMember0.Value;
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
