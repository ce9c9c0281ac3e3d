namespace MsgPack.Serialization.GeneratedSerializers
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProductBonus_MProductBonusObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<uint> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MProductBonus_MProductBonusObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "max_bonus_count");
            this._serializer1.PackTo(packer, objectTree.max_bonus_count);
            this._serializer0.PackTo(packer, "product_bonus_id");
            this._serializer2.PackTo(packer, objectTree.product_bonus_id);
            this._serializer0.PackTo(packer, "product_bonus_name_id");
            this._serializer1.PackTo(packer, objectTree.product_bonus_name_id);
            this._serializer0.PackTo(packer, "product_id");
            this._serializer2.PackTo(packer, objectTree.product_id);
        }
        
        protected override global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject result = default(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItems = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "Int32 max_bonus_count");
                }
                if (nullable0.HasValue)
                {
                    result.max_bonus_count = nullable0.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
                nullable1 = default(System.Nullable<uint>);
                if ((unpackedItems < itemsCount))
                {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "UInt32 product_bonus_id");
                }
                if (nullable1.HasValue)
                {
                    result.product_bonus_id = nullable1.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "Int32 product_bonus_name_id");
                }
                if (nullable2.HasValue)
                {
                    result.product_bonus_name_id = nullable2.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
                nullable3 = default(System.Nullable<uint>);
                if ((unpackedItems < itemsCount))
                {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "UInt32 product_id");
                }
                if (nullable3.HasValue)
                {
                    result.product_id = nullable3.Value;
                }
                unpackedItems = (unpackedItems + 1);
            }
            else
            {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int current = 0; (current < itemsCount); current = (current + 1))
                {
                    string memberName = default(string);
                    string nullable31 = default(string);
                    nullable31 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "MemberName");
                    if ((nullable31 != null))
                    {
                        memberName = nullable31;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "product_id"))
                    {
                        System.Nullable<uint> nullable21 = default(System.Nullable<uint>);
                        nullable21 = default(System.Nullable<uint>);
                        nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "UInt32 product_id");
                        if (nullable21.HasValue)
                        {
                            result.product_id = nullable21.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "product_bonus_name_id"))
                        {
                            System.Nullable<int> nullable11 = default(System.Nullable<int>);
                            nullable11 = default(System.Nullable<int>);
                            nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "Int32 product_bonus_name_id");
                            if (nullable11.HasValue)
                            {
                                result.product_bonus_name_id = nullable11.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "product_bonus_id"))
                            {
                                System.Nullable<uint> nullable1 = default(System.Nullable<uint>);
                                nullable1 = default(System.Nullable<uint>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "UInt32 product_bonus_id");
                                if (nullable1.HasValue)
                                {
                                    result.product_bonus_id = nullable1.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "max_bonus_count"))
                                {
                                    System.Nullable<int> nullable = default(System.Nullable<int>);
                                    nullable = default(System.Nullable<int>);
                                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProductBonus.MProductBonusObject), "Int32 max_bonus_count");
                                    if (nullable.HasValue)
                                    {
                                        result.max_bonus_count = nullable.Value;
                                    }
                                }
                                else
                                {
                                    unpacker.Skip();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
        {
            if (condition)
            {
                return whenTrue;
            }
            else
            {
                return whenFalse;
            }
        }
    }
}
