namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UScoutLimited_UScoutLimitedObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UScoutLimited_UScoutLimitedObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "limited_period_type");
            this._serializer1.PackTo(packer, objectTree.limited_period_type);
            this._serializer0.PackTo(packer, "option_id");
            this._serializer2.PackTo(packer, objectTree.option_id);
            this._serializer0.PackTo(packer, "scout_date");
            this._serializer0.PackTo(packer, objectTree.scout_date);
            this._serializer0.PackTo(packer, "scout_id");
            this._serializer1.PackTo(packer, objectTree.scout_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject result = default(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject);
            result = new Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject();
            if (unpacker.IsArrayHeader) {
                int nilImplicationMemberCount = default(int);
                int itemsCount = default(int);
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                nullable = default(Nullable<Int32>);
                if ((nilImplicationMemberCount < itemsCount)) {
                    nullable = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "Int32 limited_period_type");
                }
                if (nullable.HasValue) {
                    result.limited_period_type = nullable.Value;
                }
                nilImplicationMemberCount = (nilImplicationMemberCount + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(Nullable<Int32>);
                if ((nilImplicationMemberCount < itemsCount)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "System.Nullable`1[System.Int32] option_id");
                }
                if (nullable0.HasValue) {
                    result.option_id = nullable0;
                }
                nilImplicationMemberCount = (nilImplicationMemberCount + 1);
                string nullable1 = default(string);
                nullable1 = default(string);
                if ((nilImplicationMemberCount < itemsCount)) {
                    nullable1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "System.String scout_date");
                }
                if ((nullable1 != null)) {
                    result.scout_date = nullable1;
                }
                nilImplicationMemberCount = (nilImplicationMemberCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(Nullable<Int32>);
                if ((nilImplicationMemberCount < itemsCount)) {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "Int32 scout_id");
                }
                if (nullable2.HasValue) {
                    result.scout_id = nullable2.Value;
                }
                nilImplicationMemberCount = (nilImplicationMemberCount + 1);
            }
            else {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount); i = (i + 1)) {
                    string key = default(string);
                    string nullable3 = default(string);
                    nullable3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "MemberName");
                    if ((nullable3 != null)) {
                        key = nullable3;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key == "scout_id")) {
                        System.Nullable<int> nullable4 = default(System.Nullable<int>);
                        nullable4 = default(Nullable<Int32>);
                        nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "Int32 scout_id");
                        if (nullable4.HasValue) {
                            result.scout_id = nullable4.Value;
                        }
                    }
                    else {
                        if ((key == "scout_date")) {
                            string nullable5 = default(string);
                            nullable5 = default(string);
                            nullable5 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "System.String scout_date");
                            if ((nullable5 != null)) {
                                result.scout_date = nullable5;
                            }
                        }
                        else {
                            if ((key == "option_id")) {
                                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                                nullable6 = default(Nullable<Int32>);
                                nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "System.Nullable`1[System.Int32] option_id");
                                if (nullable6.HasValue) {
                                    result.option_id = nullable6;
                                }
                            }
                            else {
                                if ((key == "limited_period_type")) {
                                    System.Nullable<int> nullable7 = default(System.Nullable<int>);
                                    nullable7 = default(Nullable<Int32>);
                                    nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject), "Int32 limited_period_type");
                                    if (nullable7.HasValue) {
                                        result.limited_period_type = nullable7.Value;
                                    }
                                }
                                else {
                                    unpacker.Skip();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
