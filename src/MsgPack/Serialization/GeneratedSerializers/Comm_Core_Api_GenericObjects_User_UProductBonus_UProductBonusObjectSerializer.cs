namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UProductBonus_UProductBonusObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_User_UProductBonus_UProductBonusObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "get_bonus_count");
            this._serializer1.PackTo(packer, objectTree.get_bonus_count);
            this._serializer0.PackTo(packer, "product_bonus_id");
            this._serializer1.PackTo(packer, objectTree.product_bonus_id);
            this._serializer0.PackTo(packer, "product_id");
            this._serializer1.PackTo(packer, objectTree.product_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject result = default(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject);
            result = new Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                itemsCount = 0;
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 get_bonus_count");
                }
                if (nullable0.HasValue) {
                    result.get_bonus_count = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 product_bonus_id");
                }
                if (nullable1.HasValue) {
                    result.product_bonus_id = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 product_id");
                }
                if (nullable2.HasValue) {
                    result.product_id = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int count = 0;
                count = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string name = default(string);
                    name = null;
                    string name0 = default(string);
                    name0 = null;
                    name0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "MemberName");
                    if ((name0 != null)) {
                        name = name0;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "product_id")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = default(System.Nullable<int>);
                        // getting object
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 product_id");
                        if (nullable.HasValue) {
                            result.product_id = nullable.Value;
                        }
                    }
                    else if ((name == "product_bonus_id")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = default(System.Nullable<int>);
                        // getting object
                        nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 product_bonus_id");
                        if (nullable0.HasValue) {
                            result.product_bonus_id = nullable0.Value;
                        }
                    }
                    else if ((name == "get_bonus_count")) {
                        System.Nullable<int> nullable1 = default(System.Nullable<int>);
                        nullable1 = default(System.Nullable<int>);
                        // getting object
                        nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProductBonus.UProductBonusObject), "Int32 get_bonus_count");
                        if (nullable1.HasValue) {
                            result.get_bonus_count = nullable1.Value;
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
