#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414

namespace MsgPack.Serialization.GeneratedSerializers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventPointLoopReward_MEventPointLoopRewardObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MEventPointLoopReward_MEventPointLoopRewardObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "event_point_loop_reward_id");
            this._serializer1.PackTo(packer, objectTree.event_point_loop_reward_id);
            this._serializer0.PackTo(packer, "reward");
            this._serializer2.PackTo(packer, objectTree.reward);
            this._serializer0.PackTo(packer, "spot_id");
            this._serializer1.PackTo(packer, objectTree.spot_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject result = default(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject();
            if (unpacker.IsArrayHeader)
            {
                int nextItemIndex = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedValue = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 event_id");
                }
                if (deserializedValue.HasValue)
                {
                    result.event_id = deserializedValue.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue1 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 event_point_loop_reward_id");
                }
                if (deserializedValue1.HasValue)
                {
                    result.event_point_loop_reward_id = deserializedValue1.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((nextItemIndex < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        deserialized = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            deserialized = this._serializer2.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((deserialized != null))
                {
                    result.reward = deserialized;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue2 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 spot_id");
                }
                if (deserializedValue2.HasValue)
                {
                    result.spot_id = deserializedValue2.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
            }
            else
            {
                int itemsCount1 = default(int);
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1))
                {
                    string memberName = default(string);
                    string unpacked = default(string);
                    unpacked = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "MemberName");
                    if ((unpacked != null))
                    {
                        memberName = unpacked;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "spot_id"))
                    {
                        System.Nullable<int> deserializedValue3 = default(System.Nullable<int>);
                        deserializedValue3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 spot_id");
                        if (deserializedValue3.HasValue)
                        {
                            result.spot_id = deserializedValue3.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "reward"))
                        {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false))
                            {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                        == false))
                            {
                                deserialized1 = this._serializer2.UnpackFrom(unpacker);
                            }
                            else
                            {
                                MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                subtreeUnpacker1 = unpacker.ReadSubtree();
                                try
                                {
                                    deserialized1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
                                }
                                finally
                                {
                                    if ((subtreeUnpacker1 != null))
                                    {
                                        subtreeUnpacker1.Dispose();
                                    }
                                }
                            }
                            if ((deserialized1 != null))
                            {
                                result.reward = deserialized1;
                            }
                        }
                        else
                        {
                            if ((memberName == "event_point_loop_reward_id"))
                            {
                                System.Nullable<int> deserializedValue4 = default(System.Nullable<int>);
                                deserializedValue4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 event_point_loop_reward_id");
                                if (deserializedValue4.HasValue)
                                {
                                    result.event_point_loop_reward_id = deserializedValue4.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "event_id"))
                                {
                                    System.Nullable<int> deserializedValue5 = default(System.Nullable<int>);
                                    deserializedValue5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointLoopReward.MEventPointLoopRewardObject), "Int32 event_id");
                                    if (deserializedValue5.HasValue)
                                    {
                                        result.event_id = deserializedValue5.Value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventPointReward_MEventPointRewardObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MEventPointReward_MEventPointRewardObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject objectTree)
        {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "event_point_reward_id");
            this._serializer1.PackTo(packer, objectTree.event_point_reward_id);
            this._serializer0.PackTo(packer, "min_event_point");
            this._serializer1.PackTo(packer, objectTree.min_event_point);
            this._serializer0.PackTo(packer, "reward");
            this._serializer2.PackTo(packer, objectTree.reward);
            this._serializer0.PackTo(packer, "spot_id");
            this._serializer1.PackTo(packer, objectTree.spot_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject result = default(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject();
            if (unpacker.IsArrayHeader)
            {
                int nextItemIndex = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedValue = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 event_id");
                }
                if (deserializedValue.HasValue)
                {
                    result.event_id = deserializedValue.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue1 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 event_point_reward_id");
                }
                if (deserializedValue1.HasValue)
                {
                    result.event_point_reward_id = deserializedValue1.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue2 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 min_event_point");
                }
                if (deserializedValue2.HasValue)
                {
                    result.min_event_point = deserializedValue2.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((nextItemIndex < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        deserialized = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            deserialized = this._serializer2.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((deserialized != null))
                {
                    result.reward = deserialized;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue3 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 spot_id");
                }
                if (deserializedValue3.HasValue)
                {
                    result.spot_id = deserializedValue3.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
            }
            else
            {
                int itemsCount1 = default(int);
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1))
                {
                    string memberName = default(string);
                    string unpacked = default(string);
                    unpacked = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "MemberName");
                    if ((unpacked != null))
                    {
                        memberName = unpacked;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "spot_id"))
                    {
                        System.Nullable<int> deserializedValue4 = default(System.Nullable<int>);
                        deserializedValue4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 spot_id");
                        if (deserializedValue4.HasValue)
                        {
                            result.spot_id = deserializedValue4.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "reward"))
                        {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false))
                            {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                        == false))
                            {
                                deserialized1 = this._serializer2.UnpackFrom(unpacker);
                            }
                            else
                            {
                                MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                subtreeUnpacker1 = unpacker.ReadSubtree();
                                try
                                {
                                    deserialized1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
                                }
                                finally
                                {
                                    if ((subtreeUnpacker1 != null))
                                    {
                                        subtreeUnpacker1.Dispose();
                                    }
                                }
                            }
                            if ((deserialized1 != null))
                            {
                                result.reward = deserialized1;
                            }
                        }
                        else
                        {
                            if ((memberName == "min_event_point"))
                            {
                                System.Nullable<int> deserializedValue5 = default(System.Nullable<int>);
                                deserializedValue5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 min_event_point");
                                if (deserializedValue5.HasValue)
                                {
                                    result.min_event_point = deserializedValue5.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "event_point_reward_id"))
                                {
                                    System.Nullable<int> deserializedValue6 = default(System.Nullable<int>);
                                    deserializedValue6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 event_point_reward_id");
                                    if (deserializedValue6.HasValue)
                                    {
                                        result.event_point_reward_id = deserializedValue6.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "event_id"))
                                    {
                                        System.Nullable<int> deserializedValue7 = default(System.Nullable<int>);
                                        deserializedValue7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventPointReward.MEventPointRewardObject), "Int32 event_id");
                                        if (deserializedValue7.HasValue)
                                        {
                                            result.event_id = deserializedValue7.Value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventRankingReward_MEventRankingRewardObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MEventRankingReward_MEventRankingRewardObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "event_ranking_reward_id");
            this._serializer1.PackTo(packer, objectTree.event_ranking_reward_id);
            this._serializer0.PackTo(packer, "max_event_ranking");
            this._serializer1.PackTo(packer, objectTree.max_event_ranking);
            this._serializer0.PackTo(packer, "reward");
            this._serializer2.PackTo(packer, objectTree.reward);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject result = default(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject();
            if (unpacker.IsArrayHeader)
            {
                int nextItemIndex = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedValue = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 event_id");
                }
                if (deserializedValue.HasValue)
                {
                    result.event_id = deserializedValue.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue1 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 event_ranking_reward_id");
                }
                if (deserializedValue1.HasValue)
                {
                    result.event_ranking_reward_id = deserializedValue1.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue2 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 max_event_ranking");
                }
                if (deserializedValue2.HasValue)
                {
                    result.max_event_ranking = deserializedValue2.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((nextItemIndex < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        deserialized = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            deserialized = this._serializer2.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((deserialized != null))
                {
                    result.reward = deserialized;
                }
                nextItemIndex = (nextItemIndex + 1);
            }
            else
            {
                int itemsCount1 = default(int);
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1))
                {
                    string memberName = default(string);
                    string unpacked = default(string);
                    unpacked = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "MemberName");
                    if ((unpacked != null))
                    {
                        memberName = unpacked;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "reward"))
                    {
                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject deserialized1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                        if ((unpacker.Read() == false))
                        {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                    == false))
                        {
                            deserialized1 = this._serializer2.UnpackFrom(unpacker);
                        }
                        else
                        {
                            MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                            subtreeUnpacker1 = unpacker.ReadSubtree();
                            try
                            {
                                deserialized1 = this._serializer2.UnpackFrom(subtreeUnpacker1);
                            }
                            finally
                            {
                                if ((subtreeUnpacker1 != null))
                                {
                                    subtreeUnpacker1.Dispose();
                                }
                            }
                        }
                        if ((deserialized1 != null))
                        {
                            result.reward = deserialized1;
                        }
                    }
                    else
                    {
                        if ((memberName == "max_event_ranking"))
                        {
                            System.Nullable<int> deserializedValue3 = default(System.Nullable<int>);
                            deserializedValue3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 max_event_ranking");
                            if (deserializedValue3.HasValue)
                            {
                                result.max_event_ranking = deserializedValue3.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "event_ranking_reward_id"))
                            {
                                System.Nullable<int> deserializedValue4 = default(System.Nullable<int>);
                                deserializedValue4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 event_ranking_reward_id");
                                if (deserializedValue4.HasValue)
                                {
                                    result.event_ranking_reward_id = deserializedValue4.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "event_id"))
                                {
                                    System.Nullable<int> deserializedValue5 = default(System.Nullable<int>);
                                    deserializedValue5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventRankingReward.MEventRankingRewardObject), "Int32 event_id");
                                    if (deserializedValue5.HasValue)
                                    {
                                        result.event_id = deserializedValue5.Value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEventSdTalk_MEventSdTalkObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MEventSdTalk_MEventSdTalkObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject objectTree)
        {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "bloom_group_id1");
            this._serializer1.PackTo(packer, objectTree.bloom_group_id1);
            this._serializer0.PackTo(packer, "bloom_group_id2");
            this._serializer1.PackTo(packer, objectTree.bloom_group_id2);
            this._serializer0.PackTo(packer, "event_id");
            this._serializer1.PackTo(packer, objectTree.event_id);
            this._serializer0.PackTo(packer, "talk_id");
            this._serializer1.PackTo(packer, objectTree.talk_id);
            this._serializer0.PackTo(packer, "talk_rate");
            this._serializer1.PackTo(packer, objectTree.talk_rate);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject result = default(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject);
            result = new Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject();
            if (unpacker.IsArrayHeader)
            {
                int nextItemIndex = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> deserializedValue = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 bloom_group_id1");
                }
                if (deserializedValue.HasValue)
                {
                    result.bloom_group_id1 = deserializedValue.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue1 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 bloom_group_id2");
                }
                if (deserializedValue1.HasValue)
                {
                    result.bloom_group_id2 = deserializedValue1.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue2 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 event_id");
                }
                if (deserializedValue2.HasValue)
                {
                    result.event_id = deserializedValue2.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue3 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 talk_id");
                }
                if (deserializedValue3.HasValue)
                {
                    result.talk_id = deserializedValue3.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
                System.Nullable<int> deserializedValue4 = default(System.Nullable<int>);
                if ((nextItemIndex < itemsCount))
                {
                    deserializedValue4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 talk_rate");
                }
                if (deserializedValue4.HasValue)
                {
                    result.talk_rate = deserializedValue4.Value;
                }
                nextItemIndex = (nextItemIndex + 1);
            }
            else
            {
                int itemsCount1 = default(int);
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1))
                {
                    string memberName = default(string);
                    string unpacked = default(string);
                    unpacked = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "MemberName");
                    if ((unpacked != null))
                    {
                        memberName = unpacked;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "talk_rate"))
                    {
                        System.Nullable<int> deserializedValue5 = default(System.Nullable<int>);
                        deserializedValue5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 talk_rate");
                        if (deserializedValue5.HasValue)
                        {
                            result.talk_rate = deserializedValue5.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "talk_id"))
                        {
                            System.Nullable<int> deserializedValue6 = default(System.Nullable<int>);
                            deserializedValue6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 talk_id");
                            if (deserializedValue6.HasValue)
                            {
                                result.talk_id = deserializedValue6.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "event_id"))
                            {
                                System.Nullable<int> deserializedValue7 = default(System.Nullable<int>);
                                deserializedValue7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 event_id");
                                if (deserializedValue7.HasValue)
                                {
                                    result.event_id = deserializedValue7.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "bloom_group_id2"))
                                {
                                    System.Nullable<int> deserializedValue8 = default(System.Nullable<int>);
                                    deserializedValue8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 bloom_group_id2");
                                    if (deserializedValue8.HasValue)
                                    {
                                        result.bloom_group_id2 = deserializedValue8.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "bloom_group_id1"))
                                    {
                                        System.Nullable<int> deserializedValue9 = default(System.Nullable<int>);
                                        deserializedValue9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MEventSdTalk.MEventSdTalkObject), "Int32 bloom_group_id1");
                                        if (deserializedValue9.HasValue)
                                        {
                                            result.bloom_group_id1 = deserializedValue9.Value;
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
#pragma warning restore 162
#pragma warning restore 219
#pragma warning restore 414
