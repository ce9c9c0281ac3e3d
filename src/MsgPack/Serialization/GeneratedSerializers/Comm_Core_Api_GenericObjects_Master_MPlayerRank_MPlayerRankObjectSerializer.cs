namespace MsgPack.Serialization.GeneratedSerializers
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MPlayerRank_MPlayerRankObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<long> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MPlayerRank_MPlayerRankObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "exp");
            this._serializer1.PackTo(packer, objectTree.exp);
            this._serializer0.PackTo(packer, "friend_max");
            this._serializer2.PackTo(packer, objectTree.friend_max);
            this._serializer0.PackTo(packer, "lp_max");
            this._serializer2.PackTo(packer, objectTree.lp_max);
            this._serializer0.PackTo(packer, "player_rank");
            this._serializer2.PackTo(packer, objectTree.player_rank);
        }
        
        protected override global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject result = default(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItems = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<long> nullable0 = default(System.Nullable<long>);
                nullable0 = default(System.Nullable<long>);
                if ((unpackedItems < itemsCount))
                {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int64 exp");
                }
                if (nullable0.HasValue)
                {
                    result.exp = nullable0.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 friend_max");
                }
                if (nullable1.HasValue)
                {
                    result.friend_max = nullable1.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 lp_max");
                }
                if (nullable2.HasValue)
                {
                    result.lp_max = nullable2.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 player_rank");
                }
                if (nullable3.HasValue)
                {
                    result.player_rank = nullable3.Value;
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
                    string nullable41 = default(string);
                    nullable41 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "MemberName");
                    if ((nullable41 != null))
                    {
                        memberName = nullable41;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "player_rank"))
                    {
                        System.Nullable<int> nullable31 = default(System.Nullable<int>);
                        nullable31 = default(System.Nullable<int>);
                        nullable31 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 player_rank");
                        if (nullable31.HasValue)
                        {
                            result.player_rank = nullable31.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "lp_max"))
                        {
                            System.Nullable<int> nullable21 = default(System.Nullable<int>);
                            nullable21 = default(System.Nullable<int>);
                            nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 lp_max");
                            if (nullable21.HasValue)
                            {
                                result.lp_max = nullable21.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "friend_max"))
                            {
                                System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                nullable11 = default(System.Nullable<int>);
                                nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int32 friend_max");
                                if (nullable11.HasValue)
                                {
                                    result.friend_max = nullable11.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "exp"))
                                {
                                    System.Nullable<long> nullable1 = default(System.Nullable<long>);
                                    nullable1 = default(System.Nullable<long>);
                                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MPlayerRank.MPlayerRankObject), "Int64 exp");
                                    if (nullable1.HasValue)
                                    {
                                        result.exp = nullable1.Value;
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
