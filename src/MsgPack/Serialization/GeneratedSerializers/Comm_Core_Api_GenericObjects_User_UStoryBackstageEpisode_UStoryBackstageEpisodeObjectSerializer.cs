namespace MsgPack.Serialization.GeneratedSerializers
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject>
    {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_User_UStoryBackstageEpisode_UStoryBackstageEpisodeObjectSerializer(SerializationContext context) :
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject objectTree)
        {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "backstage_episode_id");
            this._serializer1.PackTo(packer, objectTree.backstage_episode_id);
            this._serializer0.PackTo(packer, "backstage_id");
            this._serializer1.PackTo(packer, objectTree.backstage_id);
            this._serializer0.PackTo(packer, "read_flag");
            this._serializer1.PackTo(packer, objectTree.read_flag);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject result = default(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject);
            result = new Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItemsCount = 0;
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullableBackstage_episode_id = default(System.Nullable<int>);
                nullableBackstage_episode_id = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableBackstage_episode_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 backstage_episode_id");
                }
                if (nullableBackstage_episode_id.HasValue)
                {
                    result.backstage_episode_id = nullableBackstage_episode_id.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableBackstage_id = default(System.Nullable<int>);
                nullableBackstage_id = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableBackstage_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 backstage_id");
                }
                if (nullableBackstage_id.HasValue)
                {
                    result.backstage_id = nullableBackstage_id.Value;
                }
                unpackedItemsCount = (unpackedItemsCount + 1);
                System.Nullable<int> nullableRead_flag = default(System.Nullable<int>);
                nullableRead_flag = default(System.Nullable<int>);
                if ((unpackedItemsCount < itemsCount))
                {
                    nullableRead_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 read_flag");
                }
                if (nullableRead_flag.HasValue)
                {
                    result.read_flag = nullableRead_flag.Value;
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
                    nullMemberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "MemberName");
                    if ((nullMemberName != null))
                    {
                        memberName = nullMemberName;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "read_flag"))
                    {
                        System.Nullable<int> nullableRead_flag0 = default(System.Nullable<int>);
                        nullableRead_flag0 = default(System.Nullable<int>);
                        nullableRead_flag0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 read_flag");
                        if (nullableRead_flag0.HasValue)
                        {
                            result.read_flag = nullableRead_flag0.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "backstage_id"))
                        {
                            System.Nullable<int> nullableBackstage_id0 = default(System.Nullable<int>);
                            nullableBackstage_id0 = default(System.Nullable<int>);
                            nullableBackstage_id0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 backstage_id");
                            if (nullableBackstage_id0.HasValue)
                            {
                                result.backstage_id = nullableBackstage_id0.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "backstage_episode_id"))
                            {
                                System.Nullable<int> nullableBackstage_episode_id0 = default(System.Nullable<int>);
                                nullableBackstage_episode_id0 = default(System.Nullable<int>);
                                nullableBackstage_episode_id0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UStoryBackstageEpisode.UStoryBackstageEpisodeObject), "Int32 backstage_episode_id");
                                if (nullableBackstage_episode_id0.HasValue)
                                {
                                    result.backstage_episode_id = nullableBackstage_episode_id0.Value;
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
