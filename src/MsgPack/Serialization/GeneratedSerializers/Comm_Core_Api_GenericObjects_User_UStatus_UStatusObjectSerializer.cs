namespace MsgPack.Serialization.GeneratedSerializers
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject>
    {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<long> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UStatus_UStatusObjectSerializer(SerializationContext context) :
                base(context)
        {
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
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject objectTree)
        {
            packer.PackMapHeader(18);
            this._serializer0.PackTo(packer, "card_max");
            this._serializer1.PackTo(packer, objectTree.card_max);
            this._serializer0.PackTo(packer, "coin");
            this._serializer1.PackTo(packer, objectTree.coin);
            this._serializer0.PackTo(packer, "diamond_free");
            this._serializer1.PackTo(packer, objectTree.diamond_free);
            this._serializer0.PackTo(packer, "diamond_purchase");
            this._serializer1.PackTo(packer, objectTree.diamond_purchase);
            this._serializer0.PackTo(packer, "friend_point");
            this._serializer1.PackTo(packer, objectTree.friend_point);
            this._serializer0.PackTo(packer, "lp");
            this._serializer1.PackTo(packer, objectTree.lp);
            this._serializer0.PackTo(packer, "lp_next_recovery_time");
            this._serializer1.PackTo(packer, objectTree.lp_next_recovery_time);
            this._serializer0.PackTo(packer, "play_lesson_count");
            this._serializer1.PackTo(packer, objectTree.play_lesson_count);
            this._serializer0.PackTo(packer, "play_performance_count");
            this._serializer1.PackTo(packer, objectTree.play_performance_count);
            this._serializer0.PackTo(packer, "play_theater_count");
            this._serializer1.PackTo(packer, objectTree.play_theater_count);
            this._serializer0.PackTo(packer, "play_work_count");
            this._serializer1.PackTo(packer, objectTree.play_work_count);
            this._serializer0.PackTo(packer, "player_exp");
            this._serializer2.PackTo(packer, objectTree.player_exp);
            this._serializer0.PackTo(packer, "player_rank");
            this._serializer1.PackTo(packer, objectTree.player_rank);
            this._serializer0.PackTo(packer, "remaining_actorshigh");
            this._serializer1.PackTo(packer, objectTree.remaining_actorshigh);
            this._serializer0.PackTo(packer, "sp");
            this._serializer1.PackTo(packer, objectTree.sp);
            this._serializer0.PackTo(packer, "sp_next_recovery_time");
            this._serializer1.PackTo(packer, objectTree.sp_next_recovery_time);
            this._serializer0.PackTo(packer, "story_exp");
            this._serializer2.PackTo(packer, objectTree.story_exp);
            this._serializer0.PackTo(packer, "tension");
            this._serializer1.PackTo(packer, objectTree.tension);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject result = default(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject);
            result = new Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItemsCount = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullableCard_max = default(System.Nullable<int>);
                nullableCard_max = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableCard_max = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 card_max");
                }
                if (nullableCard_max.HasValue)
                {
                    result.card_max = nullableCard_max.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableCoin = default(System.Nullable<int>);
                nullableCoin = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableCoin = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 coin");
                }
                if (nullableCoin.HasValue)
                {
                    result.coin = nullableCoin.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableDiamond_free = default(System.Nullable<int>);
                nullableDiamond_free = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableDiamond_free = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 diamond_free");
                }
                if (nullableDiamond_free.HasValue)
                {
                    result.diamond_free = nullableDiamond_free.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableDiamond_purchase = default(System.Nullable<int>);
                nullableDiamond_purchase = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableDiamond_purchase = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 diamond_purchase");
                }
                if (nullableDiamond_purchase.HasValue)
                {
                    result.diamond_purchase = nullableDiamond_purchase.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableFriend_point = default(System.Nullable<int>);
                nullableFriend_point = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableFriend_point = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 friend_point");
                }
                if (nullableFriend_point.HasValue)
                {
                    result.friend_point = nullableFriend_point.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableLp = default(System.Nullable<int>);
                nullableLp = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableLp = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 lp");
                }
                if (nullableLp.HasValue)
                {
                    result.lp = nullableLp.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableLp_next_recovery_time = default(System.Nullable<int>);
                nullableLp_next_recovery_time = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableLp_next_recovery_time = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 lp_next_recovery_time");
                }
                if (nullableLp_next_recovery_time.HasValue)
                {
                    result.lp_next_recovery_time = nullableLp_next_recovery_time.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullablePlay_lesson_count = default(System.Nullable<int>);
                nullablePlay_lesson_count = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlay_lesson_count = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_lesson_count");
                }
                if (nullablePlay_lesson_count.HasValue)
                {
                    result.play_lesson_count = nullablePlay_lesson_count.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullablePlay_performance_count = default(System.Nullable<int>);
                nullablePlay_performance_count = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlay_performance_count = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_performance_count");
                }
                if (nullablePlay_performance_count.HasValue)
                {
                    result.play_performance_count = nullablePlay_performance_count.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullablePlay_theater_count = default(System.Nullable<int>);
                nullablePlay_theater_count = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlay_theater_count = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_theater_count");
                }
                if (nullablePlay_theater_count.HasValue)
                {
                    result.play_theater_count = nullablePlay_theater_count.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullablePlay_work_count = default(System.Nullable<int>);
                nullablePlay_work_count = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlay_work_count = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_work_count");
                }
                if (nullablePlay_work_count.HasValue)
                {
                    result.play_work_count = nullablePlay_work_count.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<long> nullablePlayer_exp = default(System.Nullable<long>);
                nullablePlayer_exp = default(System.Nullable<long>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlayer_exp = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int64 player_exp");
                }
                if (nullablePlayer_exp.HasValue)
                {
                    result.player_exp = nullablePlayer_exp.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullablePlayer_rank = default(System.Nullable<int>);
                nullablePlayer_rank = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullablePlayer_rank = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 player_rank");
                }
                if (nullablePlayer_rank.HasValue)
                {
                    result.player_rank = nullablePlayer_rank.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableRemaining_actorshigh = default(System.Nullable<int>);
                nullableRemaining_actorshigh = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableRemaining_actorshigh = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 remaining_actorshigh");
                }
                if (nullableRemaining_actorshigh.HasValue)
                {
                    result.remaining_actorshigh = nullableRemaining_actorshigh.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableSp = default(System.Nullable<int>);
                nullableSp = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableSp = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 sp");
                }
                if (nullableSp.HasValue)
                {
                    result.sp = nullableSp.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableSp_next_recovery_time = default(System.Nullable<int>);
                nullableSp_next_recovery_time = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableSp_next_recovery_time = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 sp_next_recovery_time");
                }
                if (nullableSp_next_recovery_time.HasValue)
                {
                    result.sp_next_recovery_time = nullableSp_next_recovery_time.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<long> nullableStory_exp = default(System.Nullable<long>);
                nullableStory_exp = default(System.Nullable<long>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableStory_exp = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int64 story_exp");
                }
                if (nullableStory_exp.HasValue)
                {
                    result.story_exp = nullableStory_exp.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableTension = default(System.Nullable<int>);
                nullableTension = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableTension = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 tension");
                }
                if (nullableTension.HasValue)
                {
                    result.tension = nullableTension.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
            }
            else
            {
                int itemsCount0 = 0;
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                int i = 0;
                for (
                ; (i < itemsCount0); 
                i = (i + 1))
                {
                    string memberName = default(string);
                    string nullMemberName = default(string);
                    nullMemberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "MemberName");
                    if ((nullMemberName != null))
                    {
                        memberName = nullMemberName;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "tension"))
                    {
                        System.Nullable<int> nullableTension0 = default(System.Nullable<int>);
                        nullableTension0 = default(System.Nullable<int>);
                        nullableTension0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 tension");
                        if (nullableTension0.HasValue)
                        {
                            result.tension = nullableTension0.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "story_exp"))
                        {
                            System.Nullable<long> nullableStory_exp0 = default(System.Nullable<long>);
                            nullableStory_exp0 = default(System.Nullable<long>);
                            nullableStory_exp0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int64 story_exp");
                            if (nullableStory_exp0.HasValue)
                            {
                                result.story_exp = nullableStory_exp0.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "sp_next_recovery_time"))
                            {
                                System.Nullable<int> nullableSp_next_recovery_time0 = default(System.Nullable<int>);
                                nullableSp_next_recovery_time0 = default(System.Nullable<int>);
                                nullableSp_next_recovery_time0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 sp_next_recovery_time");
                                if (nullableSp_next_recovery_time0.HasValue)
                                {
                                    result.sp_next_recovery_time = nullableSp_next_recovery_time0.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "sp"))
                                {
                                    System.Nullable<int> nullableSp0 = default(System.Nullable<int>);
                                    nullableSp0 = default(System.Nullable<int>);
                                    nullableSp0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 sp");
                                    if (nullableSp0.HasValue)
                                    {
                                        result.sp = nullableSp0.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "remaining_actorshigh"))
                                    {
                                        System.Nullable<int> nullableRemaining_actorshigh0 = default(System.Nullable<int>);
                                        nullableRemaining_actorshigh0 = default(System.Nullable<int>);
                                        nullableRemaining_actorshigh0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 remaining_actorshigh");
                                        if (nullableRemaining_actorshigh0.HasValue)
                                        {
                                            result.remaining_actorshigh = nullableRemaining_actorshigh0.Value;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "player_rank"))
                                        {
                                            System.Nullable<int> nullablePlayer_rank0 = default(System.Nullable<int>);
                                            nullablePlayer_rank0 = default(System.Nullable<int>);
                                            nullablePlayer_rank0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 player_rank");
                                            if (nullablePlayer_rank0.HasValue)
                                            {
                                                result.player_rank = nullablePlayer_rank0.Value;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "player_exp"))
                                            {
                                                System.Nullable<long> nullablePlayer_exp0 = default(System.Nullable<long>);
                                                nullablePlayer_exp0 = default(System.Nullable<long>);
                                                nullablePlayer_exp0 = UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int64 player_exp");
                                                if (nullablePlayer_exp0.HasValue)
                                                {
                                                    result.player_exp = nullablePlayer_exp0.Value;
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "play_work_count"))
                                                {
                                                    System.Nullable<int> nullablePlay_work_count0 = default(System.Nullable<int>);
                                                    nullablePlay_work_count0 = default(System.Nullable<int>);
                                                    nullablePlay_work_count0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_work_count");
                                                    if (nullablePlay_work_count0.HasValue)
                                                    {
                                                        result.play_work_count = nullablePlay_work_count0.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((memberName == "play_theater_count"))
                                                    {
                                                        System.Nullable<int> nullablePlay_theater_count0 = default(System.Nullable<int>);
                                                        nullablePlay_theater_count0 = default(System.Nullable<int>);
                                                        nullablePlay_theater_count0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_theater_count");
                                                        if (nullablePlay_theater_count0.HasValue)
                                                        {
                                                            result.play_theater_count = nullablePlay_theater_count0.Value;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((memberName == "play_performance_count"))
                                                        {
                                                            System.Nullable<int> nullablePlay_performance_count0 = default(System.Nullable<int>);
                                                            nullablePlay_performance_count0 = default(System.Nullable<int>);
                                                            nullablePlay_performance_count0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_performance_count");
                                                            if (nullablePlay_performance_count0.HasValue)
                                                            {
                                                                result.play_performance_count = nullablePlay_performance_count0.Value;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if ((memberName == "play_lesson_count"))
                                                            {
                                                                System.Nullable<int> nullablePlay_lesson_count0 = default(System.Nullable<int>);
                                                                nullablePlay_lesson_count0 = default(System.Nullable<int>);
                                                                nullablePlay_lesson_count0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 play_lesson_count");
                                                                if (nullablePlay_lesson_count0.HasValue)
                                                                {
                                                                    result.play_lesson_count = nullablePlay_lesson_count0.Value;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if ((memberName == "lp_next_recovery_time"))
                                                                {
                                                                    System.Nullable<int> nullableLp_next_recovery_time0 = default(System.Nullable<int>);
                                                                    nullableLp_next_recovery_time0 = default(System.Nullable<int>);
                                                                    nullableLp_next_recovery_time0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 lp_next_recovery_time");
                                                                    if (nullableLp_next_recovery_time0.HasValue)
                                                                    {
                                                                        result.lp_next_recovery_time = nullableLp_next_recovery_time0.Value;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if ((memberName == "lp"))
                                                                    {
                                                                        System.Nullable<int> nullableLp0 = default(System.Nullable<int>);
                                                                        nullableLp0 = default(System.Nullable<int>);
                                                                        nullableLp0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 lp");
                                                                        if (nullableLp0.HasValue)
                                                                        {
                                                                            result.lp = nullableLp0.Value;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if ((memberName == "friend_point"))
                                                                        {
                                                                            System.Nullable<int> nullableFriend_point0 = default(System.Nullable<int>);
                                                                            nullableFriend_point0 = default(System.Nullable<int>);
                                                                            nullableFriend_point0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 friend_point");
                                                                            if (nullableFriend_point0.HasValue)
                                                                            {
                                                                                result.friend_point = nullableFriend_point0.Value;
                                                                            }
                                                                        }
                                                                        else
                                                                        {
                                                                            if ((memberName == "diamond_purchase"))
                                                                            {
                                                                                System.Nullable<int> nullableDiamond_purchase0 = default(System.Nullable<int>);
                                                                                nullableDiamond_purchase0 = default(System.Nullable<int>);
                                                                                nullableDiamond_purchase0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 diamond_purchase");
                                                                                if (nullableDiamond_purchase0.HasValue)
                                                                                {
                                                                                    result.diamond_purchase = nullableDiamond_purchase0.Value;
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                if ((memberName == "diamond_free"))
                                                                                {
                                                                                    System.Nullable<int> nullableDiamond_free0 = default(System.Nullable<int>);
                                                                                    nullableDiamond_free0 = default(System.Nullable<int>);
                                                                                    nullableDiamond_free0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 diamond_free");
                                                                                    if (nullableDiamond_free0.HasValue)
                                                                                    {
                                                                                        result.diamond_free = nullableDiamond_free0.Value;
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    if ((memberName == "coin"))
                                                                                    {
                                                                                        System.Nullable<int> nullableCoin0 = default(System.Nullable<int>);
                                                                                        nullableCoin0 = default(System.Nullable<int>);
                                                                                        nullableCoin0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 coin");
                                                                                        if (nullableCoin0.HasValue)
                                                                                        {
                                                                                            result.coin = nullableCoin0.Value;
                                                                                        }
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if ((memberName == "card_max"))
                                                                                        {
                                                                                            System.Nullable<int> nullableCard_max0 = default(System.Nullable<int>);
                                                                                            nullableCard_max0 = default(System.Nullable<int>);
                                                                                            nullableCard_max0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStatus.UStatusObject), "Int32 card_max");
                                                                                            if (nullableCard_max0.HasValue)
                                                                                            {
                                                                                                result.card_max = nullableCard_max0.Value;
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
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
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
