namespace MsgPack.Serialization.GeneratedSerializers
{
    
    
    /// <summary>
    ///    Represents type-specific serializer for [global::Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject].
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MStoryBackstageEpisode_MStoryBackstageEpisodeObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MStoryBackstageEpisode_MStoryBackstageEpisodeObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        ///    Pack <see cref="Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject" /> into <see cref="Packer" />
        ///    as specified map format.
        /// </summary>
        /// <param name="packer">
        ///    <see cref="Packer" /> to be used. This value will not be <c>null</c>, and is already initialized its state.
        /// </param>
        /// <param name="objectTree">
        ///    The object to be serialized. This value will not be <c>null</c>.
        /// </param>
        /// <remarks>
        ///    Note that serializer should not write first array header nor wrapping map with tag corresponsdong to the inheritance
        ///    lineage in inherited class.
        ///    Caller should handle it.
        /// </remarks>
        /// <exception cref="global::MsgPack.Serialization.SerializationFailedException">
        ///    Serializer could not serialize specified <paramref name="objectTree" /> due to some reason.
        ///    Typically, this exception wraps its real cause exceptions, such as <see cref="System.IO.IOException" />.
        /// </exception>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject objectTree)
        {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "backstage_episode_id");
            this._serializer1.PackTo(packer, objectTree.backstage_episode_id);
            this._serializer0.PackTo(packer, "backstage_episode_name_id");
            this._serializer1.PackTo(packer, objectTree.backstage_episode_name_id);
            this._serializer0.PackTo(packer, "backstage_id");
            this._serializer1.PackTo(packer, objectTree.backstage_id);
            this._serializer0.PackTo(packer, "backstage_open_intimacy");
            this._serializer1.PackTo(packer, objectTree.backstage_open_intimacy);
            this._serializer0.PackTo(packer, "card_id");
            this._serializer1.PackTo(packer, objectTree.card_id);
        }
        
        /// <summary>
        ///    Unpack from <see cref="Unpacker" /> as <see cref="Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject" />.
        /// </summary>
        /// <param name="unpacker">
        ///   <see cref="Unpacker" /> which unpacks werialized values. This value will not be <c>null</c>.
        /// </param>
        /// <returns>
        ///   Deserialized object. This value will not be <c>null</c>.
        /// </returns>
        protected override Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject);
            result = new Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject();
            if (unpacker.IsArrayHeader)
            {
                int unpacked = 0;
                int itemsCount;
                global::System.Nullable<int> nullable0;
                global::System.Nullable<int> nullable2;
                global::System.Nullable<int> nullable4;
                global::System.Nullable<int> nullable6;
                global::System.Nullable<int> nullable8;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                nullable0 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_episode_id");
                }
                if (nullable0.HasValue)
                {
                    result.backstage_episode_id = nullable0.Value;
                }
                unpacked = (unpacked + 1);
                nullable2 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_episode_name_id");
                }
                if (nullable2.HasValue)
                {
                    result.backstage_episode_name_id = nullable2.Value;
                }
                unpacked = (unpacked + 1);
                nullable4 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_id");
                }
                if (nullable4.HasValue)
                {
                    result.backstage_id = nullable4.Value;
                }
                unpacked = (unpacked + 1);
                nullable6 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_open_intimacy");
                }
                if (nullable6.HasValue)
                {
                    result.backstage_open_intimacy = nullable6.Value;
                }
                unpacked = (unpacked + 1);
                nullable8 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 card_id");
                }
                if (nullable8.HasValue)
                {
                    result.card_id = nullable8.Value;
                }
                unpacked = (unpacked + 1);
            }
            else
            {
                int itemsCount0;
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i = (i + 1))
                {
                    string memberName;
                    memberName = default(string);
                    string tempMemberName;
                    tempMemberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "MemberName");
                    if ((tempMemberName != null))
                    {
                        memberName = tempMemberName;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "card_id"))
                    {
                        global::System.Nullable<int> nullable9;
                        nullable9 = default(global::System.Nullable<int>);
                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 card_id");
                        if (nullable9.HasValue)
                        {
                            result.card_id = nullable9.Value;
                        }
                        continue;
                    }
                    if ((memberName == "backstage_open_intimacy"))
                    {
                        global::System.Nullable<int> nullable10;
                        nullable10 = default(global::System.Nullable<int>);
                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_open_intimacy");
                        if (nullable10.HasValue)
                        {
                            result.backstage_open_intimacy = nullable10.Value;
                        }
                        continue;
                    }
                    if ((memberName == "backstage_id"))
                    {
                        global::System.Nullable<int> nullable11;
                        nullable11 = default(global::System.Nullable<int>);
                        nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_id");
                        if (nullable11.HasValue)
                        {
                            result.backstage_id = nullable11.Value;
                        }
                        continue;
                    }
                    if ((memberName == "backstage_episode_name_id"))
                    {
                        global::System.Nullable<int> nullable12;
                        nullable12 = default(global::System.Nullable<int>);
                        nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_episode_name_id");
                        if (nullable12.HasValue)
                        {
                            result.backstage_episode_name_id = nullable12.Value;
                        }
                        continue;
                    }
                    if ((memberName == "backstage_episode_id"))
                    {
                        global::System.Nullable<int> nullable13;
                        nullable13 = default(global::System.Nullable<int>);
                        nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryBackstageEpisode.MStoryBackstageEpisodeObject), "Int32 backstage_episode_id");
                        if (nullable13.HasValue)
                        {
                            result.backstage_episode_id = nullable13.Value;
                        }
                        continue;
                    }
                    unpacker.Skip();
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
    
    /// <summary>
    ///    Represents type-specific serializer for [global::Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject].
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MStoryCampBackstage_MStoryCampBackstageObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MStoryCampBackstage_MStoryCampBackstageObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        ///    Pack <see cref="Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject" /> into <see cref="Packer" />
        ///    as specified map format.
        /// </summary>
        /// <param name="packer">
        ///    <see cref="Packer" /> to be used. This value will not be <c>null</c>, and is already initialized its state.
        /// </param>
        /// <param name="objectTree">
        ///    The object to be serialized. This value will not be <c>null</c>.
        /// </param>
        /// <remarks>
        ///    Note that serializer should not write first array header nor wrapping map with tag corresponsdong to the inheritance
        ///    lineage in inherited class.
        ///    Caller should handle it.
        /// </remarks>
        /// <exception cref="global::MsgPack.Serialization.SerializationFailedException">
        ///    Serializer could not serialize specified <paramref name="objectTree" /> due to some reason.
        ///    Typically, this exception wraps its real cause exceptions, such as <see cref="System.IO.IOException" />.
        /// </exception>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject objectTree)
        {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "camp_backstage_id");
            this._serializer1.PackTo(packer, objectTree.camp_backstage_id);
            this._serializer0.PackTo(packer, "camp_backstage_name_id");
            this._serializer1.PackTo(packer, objectTree.camp_backstage_name_id);
            this._serializer0.PackTo(packer, "card_id");
            this._serializer1.PackTo(packer, objectTree.card_id);
            this._serializer0.PackTo(packer, "op_date");
            this._serializer0.PackTo(packer, objectTree.op_date);
            this._serializer0.PackTo(packer, "sample_flag");
            this._serializer1.PackTo(packer, objectTree.sample_flag);
        }
        
        /// <summary>
        ///    Unpack from <see cref="Unpacker" /> as <see cref="Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject" />.
        /// </summary>
        /// <param name="unpacker">
        ///   <see cref="Unpacker" /> which unpacks werialized values. This value will not be <c>null</c>.
        /// </param>
        /// <returns>
        ///   Deserialized object. This value will not be <c>null</c>.
        /// </returns>
        protected override Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject);
            result = new Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject();
            if (unpacker.IsArrayHeader)
            {
                int unpacked = 0;
                int itemsCount;
                global::System.Nullable<int> nullable0;
                global::System.Nullable<int> nullable2;
                global::System.Nullable<int> nullable4;
                string os;
                global::System.Nullable<int> nullable6;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                nullable0 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 camp_backstage_id");
                }
                if (nullable0.HasValue)
                {
                    result.camp_backstage_id = nullable0.Value;
                }
                unpacked = (unpacked + 1);
                nullable2 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 camp_backstage_name_id");
                }
                if (nullable2.HasValue)
                {
                    result.camp_backstage_name_id = nullable2.Value;
                }
                unpacked = (unpacked + 1);
                nullable4 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 card_id");
                }
                if (nullable4.HasValue)
                {
                    result.card_id = nullable4.Value;
                }
                unpacked = (unpacked + 1);
                os = default(string);
                if ((unpacked < itemsCount))
                {
                    os = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "System.String op_date");
                }
                if ((os != null))
                {
                    result.op_date = os;
                }
                unpacked = (unpacked + 1);
                nullable6 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 sample_flag");
                }
                if (nullable6.HasValue)
                {
                    result.sample_flag = nullable6.Value;
                }
                unpacked = (unpacked + 1);
            }
            else
            {
                int itemsCount0;
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i = (i + 1))
                {
                    string memberName;
                    memberName = default(string);
                    string tempMemberName;
                    tempMemberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "MemberName");
                    if ((tempMemberName != null))
                    {
                        memberName = tempMemberName;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "sample_flag"))
                    {
                        global::System.Nullable<int> nullable7;
                        nullable7 = default(global::System.Nullable<int>);
                        nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 sample_flag");
                        if (nullable7.HasValue)
                        {
                            result.sample_flag = nullable7.Value;
                        }
                        continue;
                    }
                    if ((memberName == "op_date"))
                    {
                        string os0;
                        os0 = default(string);
                        os0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "System.String op_date");
                        if ((os0 != null))
                        {
                            result.op_date = os0;
                        }
                        continue;
                    }
                    if ((memberName == "card_id"))
                    {
                        global::System.Nullable<int> nullable8;
                        nullable8 = default(global::System.Nullable<int>);
                        nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 card_id");
                        if (nullable8.HasValue)
                        {
                            result.card_id = nullable8.Value;
                        }
                        continue;
                    }
                    if ((memberName == "camp_backstage_name_id"))
                    {
                        global::System.Nullable<int> nullable9;
                        nullable9 = default(global::System.Nullable<int>);
                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 camp_backstage_name_id");
                        if (nullable9.HasValue)
                        {
                            result.camp_backstage_name_id = nullable9.Value;
                        }
                        continue;
                    }
                    if ((memberName == "camp_backstage_id"))
                    {
                        global::System.Nullable<int> nullable10;
                        nullable10 = default(global::System.Nullable<int>);
                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCampBackstage.MStoryCampBackstageObject), "Int32 camp_backstage_id");
                        if (nullable10.HasValue)
                        {
                            result.camp_backstage_id = nullable10.Value;
                        }
                        continue;
                    }
                    unpacker.Skip();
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
    
    /// <summary>
    ///    Represents type-specific serializer for [global::Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject].
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MStoryCrossBackstage_MStoryCrossBackstageObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MStoryCrossBackstage_MStoryCrossBackstageObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        ///    Pack <see cref="Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject" /> into <see cref="Packer" />
        ///    as specified map format.
        /// </summary>
        /// <param name="packer">
        ///    <see cref="Packer" /> to be used. This value will not be <c>null</c>, and is already initialized its state.
        /// </param>
        /// <param name="objectTree">
        ///    The object to be serialized. This value will not be <c>null</c>.
        /// </param>
        /// <remarks>
        ///    Note that serializer should not write first array header nor wrapping map with tag corresponsdong to the inheritance
        ///    lineage in inherited class.
        ///    Caller should handle it.
        /// </remarks>
        /// <exception cref="global::MsgPack.Serialization.SerializationFailedException">
        ///    Serializer could not serialize specified <paramref name="objectTree" /> due to some reason.
        ///    Typically, this exception wraps its real cause exceptions, such as <see cref="System.IO.IOException" />.
        /// </exception>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject objectTree)
        {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "cross_backstage_id");
            this._serializer1.PackTo(packer, objectTree.cross_backstage_id);
            this._serializer0.PackTo(packer, "cross_backstage_name_id");
            this._serializer1.PackTo(packer, objectTree.cross_backstage_name_id);
            this._serializer0.PackTo(packer, "cross_card_id1");
            this._serializer1.PackTo(packer, objectTree.cross_card_id1);
            this._serializer0.PackTo(packer, "cross_card_id2");
            this._serializer1.PackTo(packer, objectTree.cross_card_id2);
            this._serializer0.PackTo(packer, "op_date");
            this._serializer0.PackTo(packer, objectTree.op_date);
        }
        
        /// <summary>
        ///    Unpack from <see cref="Unpacker" /> as <see cref="Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject" />.
        /// </summary>
        /// <param name="unpacker">
        ///   <see cref="Unpacker" /> which unpacks werialized values. This value will not be <c>null</c>.
        /// </param>
        /// <returns>
        ///   Deserialized object. This value will not be <c>null</c>.
        /// </returns>
        protected override Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject);
            result = new Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject();
            if (unpacker.IsArrayHeader)
            {
                int unpacked = 0;
                int itemsCount;
                global::System.Nullable<int> nullable0;
                global::System.Nullable<int> nullable2;
                global::System.Nullable<int> nullable4;
                global::System.Nullable<int> nullable6;
                string os;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                nullable0 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_backstage_id");
                }
                if (nullable0.HasValue)
                {
                    result.cross_backstage_id = nullable0.Value;
                }
                unpacked = (unpacked + 1);
                nullable2 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_backstage_name_id");
                }
                if (nullable2.HasValue)
                {
                    result.cross_backstage_name_id = nullable2.Value;
                }
                unpacked = (unpacked + 1);
                nullable4 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_card_id1");
                }
                if (nullable4.HasValue)
                {
                    result.cross_card_id1 = nullable4.Value;
                }
                unpacked = (unpacked + 1);
                nullable6 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_card_id2");
                }
                if (nullable6.HasValue)
                {
                    result.cross_card_id2 = nullable6.Value;
                }
                unpacked = (unpacked + 1);
                os = default(string);
                if ((unpacked < itemsCount))
                {
                    os = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "System.String op_date");
                }
                if ((os != null))
                {
                    result.op_date = os;
                }
                unpacked = (unpacked + 1);
            }
            else
            {
                int itemsCount0;
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i = (i + 1))
                {
                    string memberName;
                    memberName = default(string);
                    string tempMemberName;
                    tempMemberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "MemberName");
                    if ((tempMemberName != null))
                    {
                        memberName = tempMemberName;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "op_date"))
                    {
                        string os0;
                        os0 = default(string);
                        os0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "System.String op_date");
                        if ((os0 != null))
                        {
                            result.op_date = os0;
                        }
                        continue;
                    }
                    if ((memberName == "cross_card_id2"))
                    {
                        global::System.Nullable<int> nullable7;
                        nullable7 = default(global::System.Nullable<int>);
                        nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_card_id2");
                        if (nullable7.HasValue)
                        {
                            result.cross_card_id2 = nullable7.Value;
                        }
                        continue;
                    }
                    if ((memberName == "cross_card_id1"))
                    {
                        global::System.Nullable<int> nullable8;
                        nullable8 = default(global::System.Nullable<int>);
                        nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_card_id1");
                        if (nullable8.HasValue)
                        {
                            result.cross_card_id1 = nullable8.Value;
                        }
                        continue;
                    }
                    if ((memberName == "cross_backstage_name_id"))
                    {
                        global::System.Nullable<int> nullable9;
                        nullable9 = default(global::System.Nullable<int>);
                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_backstage_name_id");
                        if (nullable9.HasValue)
                        {
                            result.cross_backstage_name_id = nullable9.Value;
                        }
                        continue;
                    }
                    if ((memberName == "cross_backstage_id"))
                    {
                        global::System.Nullable<int> nullable10;
                        nullable10 = default(global::System.Nullable<int>);
                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryCrossBackstage.MStoryCrossBackstageObject), "Int32 cross_backstage_id");
                        if (nullable10.HasValue)
                        {
                            result.cross_backstage_id = nullable10.Value;
                        }
                        continue;
                    }
                    unpacker.Skip();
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
    
    /// <summary>
    ///    Represents type-specific serializer for [global::Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject].
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MStoryEpisode_MStoryEpisodeObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject>
    {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<long> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MStoryEpisode_MStoryEpisodeObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long>(schema2);
        }
        
        /// <summary>
        ///    Pack <see cref="Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject" /> into <see cref="Packer" />
        ///    as specified map format.
        /// </summary>
        /// <param name="packer">
        ///    <see cref="Packer" /> to be used. This value will not be <c>null</c>, and is already initialized its state.
        /// </param>
        /// <param name="objectTree">
        ///    The object to be serialized. This value will not be <c>null</c>.
        /// </param>
        /// <remarks>
        ///    Note that serializer should not write first array header nor wrapping map with tag corresponsdong to the inheritance
        ///    lineage in inherited class.
        ///    Caller should handle it.
        /// </remarks>
        /// <exception cref="global::MsgPack.Serialization.SerializationFailedException">
        ///    Serializer could not serialize specified <paramref name="objectTree" /> due to some reason.
        ///    Typically, this exception wraps its real cause exceptions, such as <see cref="System.IO.IOException" />.
        /// </exception>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "act_id");
            this._serializer1.PackTo(packer, objectTree.act_id);
            this._serializer0.PackTo(packer, "episode_id");
            this._serializer1.PackTo(packer, objectTree.episode_id);
            this._serializer0.PackTo(packer, "episode_name_id");
            this._serializer1.PackTo(packer, objectTree.episode_name_id);
            this._serializer0.PackTo(packer, "story_open_value");
            this._serializer2.PackTo(packer, objectTree.story_open_value);
        }
        
        /// <summary>
        ///    Unpack from <see cref="Unpacker" /> as <see cref="Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject" />.
        /// </summary>
        /// <param name="unpacker">
        ///   <see cref="Unpacker" /> which unpacks werialized values. This value will not be <c>null</c>.
        /// </param>
        /// <returns>
        ///   Deserialized object. This value will not be <c>null</c>.
        /// </returns>
        protected override Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject result = default(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject);
            result = new Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject();
            if (unpacker.IsArrayHeader)
            {
                int unpacked = 0;
                int itemsCount;
                global::System.Nullable<int> nullable0;
                global::System.Nullable<int> nullable2;
                global::System.Nullable<int> nullable4;
                global::System.Nullable<long> nullable6;
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                nullable0 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 act_id");
                }
                if (nullable0.HasValue)
                {
                    result.act_id = nullable0.Value;
                }
                unpacked = (unpacked + 1);
                nullable2 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 episode_id");
                }
                if (nullable2.HasValue)
                {
                    result.episode_id = nullable2.Value;
                }
                unpacked = (unpacked + 1);
                nullable4 = default(global::System.Nullable<int>);
                if ((unpacked < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 episode_name_id");
                }
                if (nullable4.HasValue)
                {
                    result.episode_name_id = nullable4.Value;
                }
                unpacked = (unpacked + 1);
                nullable6 = default(global::System.Nullable<long>);
                if ((unpacked < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int64 story_open_value");
                }
                if (nullable6.HasValue)
                {
                    result.story_open_value = nullable6.Value;
                }
                unpacked = (unpacked + 1);
            }
            else
            {
                int itemsCount0;
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i = (i + 1))
                {
                    string memberName;
                    memberName = default(string);
                    string tempMemberName;
                    tempMemberName = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "MemberName");
                    if ((tempMemberName != null))
                    {
                        memberName = tempMemberName;
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "story_open_value"))
                    {
                        global::System.Nullable<long> nullable7;
                        nullable7 = default(global::System.Nullable<long>);
                        nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int64 story_open_value");
                        if (nullable7.HasValue)
                        {
                            result.story_open_value = nullable7.Value;
                        }
                        continue;
                    }
                    if ((memberName == "episode_name_id"))
                    {
                        global::System.Nullable<int> nullable8;
                        nullable8 = default(global::System.Nullable<int>);
                        nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 episode_name_id");
                        if (nullable8.HasValue)
                        {
                            result.episode_name_id = nullable8.Value;
                        }
                        continue;
                    }
                    if ((memberName == "episode_id"))
                    {
                        global::System.Nullable<int> nullable9;
                        nullable9 = default(global::System.Nullable<int>);
                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 episode_id");
                        if (nullable9.HasValue)
                        {
                            result.episode_id = nullable9.Value;
                        }
                        continue;
                    }
                    if ((memberName == "act_id"))
                    {
                        global::System.Nullable<int> nullable10;
                        nullable10 = default(global::System.Nullable<int>);
                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MStoryEpisode.MStoryEpisodeObject), "Int32 act_id");
                        if (nullable10.HasValue)
                        {
                            result.act_id = nullable10.Value;
                        }
                        continue;
                    }
                    unpacker.Skip();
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
