namespace MsgPack.Serialization.GeneratedSerializers
{
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject>
    {

        private MessagePackSerializer<string> _serializer0;

        private MessagePackSerializer<int> _serializer1;

        public Comm_Core_Api_GenericObjects_User_UExchange_UExchangeObjectSerializer(SerializationContext context) : 
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject objectTree)
        {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "exchange_id");
            this._serializer1.PackTo(packer, objectTree.exchange_id);
            this._serializer0.PackTo(packer, "get_count");
            this._serializer1.PackTo(packer, objectTree.get_count);
        }

        protected override Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject result = default(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject);
            result = new Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int count = default(int);
                count = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject), "Int32 exchange_id");
                }
                if (nullable0.HasValue)
                {
                    result.exchange_id = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject), "Int32 get_count");
                }
                if (nullable1.HasValue)
                {
                    result.get_count = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                int i = default(int);
                i = 0;
                for (
                ; (i < memberCount); 
                i = (i + 1))
                {
                    string last0 = default(string);
                    string nullable2 = default(string);
                    nullable2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject), "MemberName");
                    if ((nullable2 != null))
                    {
                        last0 = nullable2;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((last0 == "get_count"))
                    {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject), "Int32 get_count");
                        if (nullable3.HasValue)
                        {
                            result.get_count = nullable3.Value;
                        }
                    }
                    else
                    {
                        if ((last0 == "exchange_id"))
                        {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UExchange.UExchangeObject), "Int32 exchange_id");
                            if (nullable4.HasValue)
                            {
                                result.exchange_id = nullable4.Value;
                            }
                        }
                        else
                        {
                            unpacker.Skip();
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
    public class Comm_Core_Api_GenericObjects_User_UIllustAlbum_UIllustAlbumObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject>
    {

        private MessagePackSerializer<string> _serializer0;

        private MessagePackSerializer<int> _serializer1;

        public Comm_Core_Api_GenericObjects_User_UIllustAlbum_UIllustAlbumObjectSerializer(SerializationContext context) : 
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject objectTree)
        {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "illust_album_id");
            this._serializer1.PackTo(packer, objectTree.illust_album_id);
            this._serializer0.PackTo(packer, "new_flag");
            this._serializer1.PackTo(packer, objectTree.new_flag);
        }

        protected override Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject result = default(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject);
            result = new Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int count = default(int);
                count = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject), "Int32 illust_album_id");
                }
                if (nullable0.HasValue)
                {
                    result.illust_album_id = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject), "Int32 new_flag");
                }
                if (nullable1.HasValue)
                {
                    result.new_flag = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                int i = default(int);
                i = 0;
                for (
                ; (i < memberCount); 
                i = (i + 1))
                {
                    string last0 = default(string);
                    string nullable2 = default(string);
                    nullable2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject), "MemberName");
                    if ((nullable2 != null))
                    {
                        last0 = nullable2;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((last0 == "new_flag"))
                    {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject), "Int32 new_flag");
                        if (nullable3.HasValue)
                        {
                            result.new_flag = nullable3.Value;
                        }
                    }
                    else
                    {
                        if ((last0 == "illust_album_id"))
                        {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UIllustAlbum.UIllustAlbumObject), "Int32 illust_album_id");
                            if (nullable4.HasValue)
                            {
                                result.illust_album_id = nullable4.Value;
                            }
                        }
                        else
                        {
                            unpacker.Skip();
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
    public class Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UItem.UItemObject>
    {

        private MessagePackSerializer<string> _serializer0;

        private MessagePackSerializer<int> _serializer1;

        public Comm_Core_Api_GenericObjects_User_UItem_UItemObjectSerializer(SerializationContext context) : 
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UItem.UItemObject objectTree)
        {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "consume_date");
            this._serializer0.PackTo(packer, objectTree.consume_date);
            this._serializer0.PackTo(packer, "item_id");
            this._serializer1.PackTo(packer, objectTree.item_id);
            this._serializer0.PackTo(packer, "num");
            this._serializer1.PackTo(packer, objectTree.num);
        }

        protected override Comm.Core.Api.GenericObjects.User.UItem.UItemObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UItem.UItemObject result = default(Comm.Core.Api.GenericObjects.User.UItem.UItemObject);
            result = new Comm.Core.Api.GenericObjects.User.UItem.UItemObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int count = default(int);
                count = UnpackHelpers.GetItemsCount(unpacker);
                string last0 = default(string);
                if ((itemsCount < count))
                {
                    last0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "System.String consume_date");
                }
                if ((last0 != null))
                {
                    result.consume_date = last0;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "Int32 item_id");
                }
                if (nullable0.HasValue)
                {
                    result.item_id = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "Int32 num");
                }
                if (nullable1.HasValue)
                {
                    result.num = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                int i = default(int);
                i = 0;
                for (
                ; (i < memberCount); 
                i = (i + 1))
                {
                    string local0 = default(string);
                    string nullable2 = default(string);
                    nullable2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "MemberName");
                    if ((nullable2 != null))
                    {
                        local0 = nullable2;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((local0 == "num"))
                    {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "Int32 num");
                        if (nullable3.HasValue)
                        {
                            result.num = nullable3.Value;
                        }
                    }
                    else
                    {
                        if ((local0 == "item_id"))
                        {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "Int32 item_id");
                            if (nullable4.HasValue)
                            {
                                result.item_id = nullable4.Value;
                            }
                        }
                        else
                        {
                            if ((local0 == "consume_date"))
                            {
                                string last1 = default(string);
                                last1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UItem.UItemObject), "System.String consume_date");
                                if ((last1 != null))
                                {
                                    result.consume_date = last1;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject>
    {

        private MessagePackSerializer<string> _serializer0;

        private MessagePackSerializer<int> _serializer1;

        public Comm_Core_Api_GenericObjects_User_UMusic_UMusicObjectSerializer(SerializationContext context) : 
                base(context)
        {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject objectTree)
        {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "music_id");
            this._serializer1.PackTo(packer, objectTree.music_id);
            this._serializer0.PackTo(packer, "new_flag");
            this._serializer1.PackTo(packer, objectTree.new_flag);
        }

        protected override Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject result = default(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject);
            result = new Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int count = default(int);
                count = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject), "Int32 music_id");
                }
                if (nullable0.HasValue)
                {
                    result.music_id = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject), "Int32 new_flag");
                }
                if (nullable1.HasValue)
                {
                    result.new_flag = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                int i = default(int);
                i = 0;
                for (
                ; (i < memberCount); 
                i = (i + 1))
                {
                    string last0 = default(string);
                    string nullable2 = default(string);
                    nullable2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject), "MemberName");
                    if ((nullable2 != null))
                    {
                        last0 = nullable2;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((last0 == "new_flag"))
                    {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject), "Int32 new_flag");
                        if (nullable3.HasValue)
                        {
                            result.new_flag = nullable3.Value;
                        }
                    }
                    else
                    {
                        if ((last0 == "music_id"))
                        {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMusic.UMusicObject), "Int32 music_id");
                            if (nullable4.HasValue)
                            {
                                result.music_id = nullable4.Value;
                            }
                        }
                        else
                        {
                            unpacker.Skip();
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
    public class Comm_Core_Api_GenericObjects_User_UMypageAnnounce_ChangeItem_ChangeItemObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject>
    {

        private MessagePackSerializer<string> _serializer0;

        private MessagePackSerializer<int> _serializer1;

        private MessagePackSerializer<uint> _serializer2;

        public Comm_Core_Api_GenericObjects_User_UMypageAnnounce_ChangeItem_ChangeItemObjectSerializer(SerializationContext context) : 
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
            this._serializer2 = context.GetSerializer<uint>(schema2);
        }

        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "change_item_id");
            this._serializer1.PackTo(packer, objectTree.change_item_id);
            this._serializer0.PackTo(packer, "change_type");
            this._serializer1.PackTo(packer, objectTree.change_type);
            this._serializer0.PackTo(packer, "item_id");
            this._serializer1.PackTo(packer, objectTree.item_id);
            this._serializer0.PackTo(packer, "num");
            this._serializer2.PackTo(packer, objectTree.num);
        }

        protected override Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject result = default(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject);
            result = new Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int count = default(int);
                count = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 change_item_id");
                }
                if (nullable0.HasValue)
                {
                    result.change_item_id = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 change_type");
                }
                if (nullable1.HasValue)
                {
                    result.change_type = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                if ((itemsCount < count))
                {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 item_id");
                }
                if (nullable2.HasValue)
                {
                    result.item_id = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
                if ((itemsCount < count))
                {
                    nullable3 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "UInt32 num");
                }
                if (nullable3.HasValue)
                {
                    result.num = nullable3.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int memberCount = default(int);
                memberCount = UnpackHelpers.GetItemsCount(unpacker);
                int i = default(int);
                i = 0;
                for (
                ; (i < memberCount); 
                i = (i + 1))
                {
                    string last0 = default(string);
                    string nullable4 = default(string);
                    nullable4 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "MemberName");
                    if ((nullable4 != null))
                    {
                        last0 = nullable4;
                    }
                    else
                    {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((last0 == "num"))
                    {
                        System.Nullable<uint> nullable5 = default(System.Nullable<uint>);
                        nullable5 = default(System.Nullable<uint>);
                        nullable5 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "UInt32 num");
                        if (nullable5.HasValue)
                        {
                            result.num = nullable5.Value;
                        }
                    }
                    else
                    {
                        if ((last0 == "item_id"))
                        {
                            System.Nullable<int> nullable6 = default(System.Nullable<int>);
                            nullable6 = default(System.Nullable<int>);
                            nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 item_id");
                            if (nullable6.HasValue)
                            {
                                result.item_id = nullable6.Value;
                            }
                        }
                        else
                        {
                            if ((last0 == "change_type"))
                            {
                                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                                nullable7 = default(System.Nullable<int>);
                                nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 change_type");
                                if (nullable7.HasValue)
                                {
                                    result.change_type = nullable7.Value;
                                }
                            }
                            else
                            {
                                if ((last0 == "change_item_id"))
                                {
                                    System.Nullable<int> nullable8 = default(System.Nullable<int>);
                                    nullable8 = default(System.Nullable<int>);
                                    nullable8 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UMypageAnnounce.ChangeItem.ChangeItemObject), "Int32 change_item_id");
                                    if (nullable8.HasValue)
                                    {
                                        result.change_item_id = nullable8.Value;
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
