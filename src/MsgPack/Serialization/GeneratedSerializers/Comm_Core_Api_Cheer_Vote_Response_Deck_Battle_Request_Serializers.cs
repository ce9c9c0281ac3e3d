namespace MsgPack.Serialization.GeneratedSerializers
{
    #pragma warning disable 168, 219, 414
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Cheer_Vote_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Response.Main>
    {
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[]> _serializer2;
        
        public Comm_Core_Api_Cheer_Vote_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[]>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Cheer.Vote.Response.Main objectTree)
        {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer1.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "ranking_info");
            this._serializer2.PackTo(packer, objectTree.ranking_info);
            this._serializer0.PackTo(packer, "self_ranking_date");
            this._serializer0.PackTo(packer, objectTree.self_ranking_date);
            this._serializer0.PackTo(packer, "vote_ranking_date");
            this._serializer0.PackTo(packer, objectTree.vote_ranking_date);
        }
        
        protected override Comm.Core.Api.Cheer.Vote.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Cheer.Vote.Response.Main result = default(Comm.Core.Api.Cheer.Vote.Response.Main);
            result = new Comm.Core.Api.Cheer.Vote.Response.Main();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                item_save_info = null;
                if ((itemsCount < unpackedItems))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false)
                                && (unpacker.IsMapHeader == false)))
                    {
                        item_save_info = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            item_save_info = this._serializer1.UnpackFrom(subtreeUnpacker);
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
                if ((item_save_info != null))
                {
                    result.item_save_info = item_save_info;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[] ranking_info = default(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[]);
                ranking_info = null;
                if ((itemsCount < unpackedItems))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false)
                                && (unpacker.IsMapHeader == false)))
                    {
                        ranking_info = this._serializer2.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                        subtreeUnpacker1 = unpacker.ReadSubtree();
                        try
                        {
                            ranking_info = this._serializer2.UnpackFrom(subtreeUnpacker1);
                        }
                        finally
                        {
                            if ((subtreeUnpacker1 != null))
                            {
                                subtreeUnpacker1.Dispose();
                            }
                        }
                    }
                }
                if ((ranking_info != null))
                {
                    result.ranking_info = ranking_info;
                }
                itemsCount = (itemsCount + 1);
                string self_ranking_date = default(string);
                self_ranking_date = null;
                if ((itemsCount < unpackedItems))
                {
                    self_ranking_date = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Main), "System.String self_ranking_date");
                }
                if ((self_ranking_date != null))
                {
                    result.self_ranking_date = self_ranking_date;
                }
                itemsCount = (itemsCount + 1);
                string vote_ranking_date = default(string);
                vote_ranking_date = null;
                if ((itemsCount < unpackedItems))
                {
                    vote_ranking_date = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Main), "System.String vote_ranking_date");
                }
                if ((vote_ranking_date != null))
                {
                    result.vote_ranking_date = vote_ranking_date;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < unpackedItems); i = (i + 1))
                {
                    string memberName = default(string);
                    memberName = null;
                    string nullCheckTemp = default(string);
                    nullCheckTemp = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Main), "MemberName");
                    if ((nullCheckTemp != null))
                    {
                        memberName = nullCheckTemp;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "vote_ranking_date"))
                    {
                        string vote_ranking_date1 = default(string);
                        vote_ranking_date1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Main), "System.String vote_ranking_date");
                        if ((vote_ranking_date1 != null))
                        {
                            result.vote_ranking_date = vote_ranking_date1;
                        }
                    }
                    else
                    {
                        if ((memberName == "self_ranking_date"))
                        {
                            string self_ranking_date1 = default(string);
                            self_ranking_date1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Main), "System.String self_ranking_date");
                            if ((self_ranking_date1 != null))
                            {
                                result.self_ranking_date = self_ranking_date1;
                            }
                        }
                        else
                        {
                            if ((memberName == "ranking_info"))
                            {
                                Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[] ranking_info1 = default(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject[]);
                                if ((unpacker.Read() == false))
                                {
                                    throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false)
                                            && (unpacker.IsMapHeader == false)))
                                {
                                    ranking_info1 = this._serializer2.UnpackFrom(unpacker);
                                }
                                else
                                {
                                    MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
                                    subtreeUnpacker2 = unpacker.ReadSubtree();
                                    try
                                    {
                                        ranking_info1 = this._serializer2.UnpackFrom(subtreeUnpacker2);
                                    }
                                    finally
                                    {
                                        if ((subtreeUnpacker2 != null))
                                        {
                                            subtreeUnpacker2.Dispose();
                                        }
                                    }
                                }
                                if ((ranking_info1 != null))
                                {
                                    result.ranking_info = ranking_info1;
                                }
                            }
                            else
                            {
                                if ((memberName == "item_save_info"))
                                {
                                    Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject item_save_info1 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                    if ((unpacker.Read() == false))
                                    {
                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false)
                                                && (unpacker.IsMapHeader == false)))
                                    {
                                        item_save_info1 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else
                                    {
                                        MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
                                        subtreeUnpacker3 = unpacker.ReadSubtree();
                                        try
                                        {
                                            item_save_info1 = this._serializer1.UnpackFrom(subtreeUnpacker3);
                                        }
                                        finally
                                        {
                                            if ((subtreeUnpacker3 != null))
                                            {
                                                subtreeUnpacker3.Dispose();
                                            }
                                        }
                                    }
                                    if ((item_save_info1 != null))
                                    {
                                        result.item_save_info = item_save_info1;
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
    public class Comm_Core_Api_Cheer_Vote_Response_RankingInfo_RankingInfoObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject>
    {
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int?> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer3;
        
        public Comm_Core_Api_Cheer_Vote_Response_RankingInfo_RankingInfoObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int?>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<int>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject objectTree)
        {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "chara_id");
            this._serializer1.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "ranking");
            this._serializer2.PackTo(packer, objectTree.ranking);
            this._serializer0.PackTo(packer, "up_flag");
            this._serializer3.PackTo(packer, objectTree.up_flag);
        }
        
        protected override Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject result = default(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject);
            result = new Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? chara_id = default(int?);
                chara_id = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    chara_id = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "System.Nullable`1[System.Int32] chara_id");
                }
                if ((chara_id.HasValue == true))
                {
                    result.chara_id = chara_id;
                }
                itemsCount = (itemsCount + 1);
                uint? ranking = default(uint?);
                ranking = default(uint?);
                if ((itemsCount < unpackedItems))
                {
                    ranking = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "UInt32 ranking");
                }
                if ((ranking.HasValue == true))
                {
                    result.ranking = ranking.Value;
                }
                itemsCount = (itemsCount + 1);
                int? up_flag = default(int?);
                up_flag = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    up_flag = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "Int32 up_flag");
                }
                if ((up_flag.HasValue == true))
                {
                    result.up_flag = up_flag.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < unpackedItems); i = (i + 1))
                {
                    string memberName = default(string);
                    memberName = null;
                    string nullCheckTemp = default(string);
                    nullCheckTemp = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "MemberName");
                    if ((nullCheckTemp != null))
                    {
                        memberName = nullCheckTemp;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "up_flag"))
                    {
                        int? up_flag1 = default(int?);
                        up_flag1 = default(int?);
                        up_flag1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "Int32 up_flag");
                        if ((up_flag1.HasValue == true))
                        {
                            result.up_flag = up_flag1.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "ranking"))
                        {
                            uint? ranking1 = default(uint?);
                            ranking1 = default(uint?);
                            ranking1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "UInt32 ranking");
                            if ((ranking1.HasValue == true))
                            {
                                result.ranking = ranking1.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "chara_id"))
                            {
                                int? chara_id1 = default(int?);
                                chara_id1 = default(int?);
                                chara_id1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.RankingInfo.RankingInfoObject), "System.Nullable`1[System.Int32] chara_id");
                                if ((chara_id1.HasValue == true))
                                {
                                    result.chara_id = chara_id1;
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
    public class Comm_Core_Api_Cheer_Vote_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Response.Root>
    {
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Response.Main> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Cheer_Vote_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Cheer.Vote.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Cheer.Vote.Response.Root objectTree)
        {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "body");
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }
        
        protected override Comm.Core.Api.Cheer.Vote.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Cheer.Vote.Response.Root result = default(Comm.Core.Api.Cheer.Vote.Response.Root);
            result = new Comm.Core.Api.Cheer.Vote.Response.Root();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Cheer.Vote.Response.Main body = default(Comm.Core.Api.Cheer.Vote.Response.Main);
                body = null;
                if ((itemsCount < unpackedItems))
                {
                    if ((unpacker.Read() == false))
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false)
                                && (unpacker.IsMapHeader == false)))
                    {
                        body = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            body = this._serializer1.UnpackFrom(subtreeUnpacker);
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
                if ((body != null))
                {
                    result.body = body;
                }
                itemsCount = (itemsCount + 1);
                string dialog_message = default(string);
                dialog_message = null;
                if ((itemsCount < unpackedItems))
                {
                    dialog_message = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String dialog_message");
                }
                if ((dialog_message != null))
                {
                    result.dialog_message = dialog_message;
                }
                itemsCount = (itemsCount + 1);
                string error_message = default(string);
                error_message = null;
                if ((itemsCount < unpackedItems))
                {
                    error_message = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String error_message");
                }
                if ((error_message != null))
                {
                    result.error_message = error_message;
                }
                itemsCount = (itemsCount + 1);
                string exception_file = default(string);
                exception_file = null;
                if ((itemsCount < unpackedItems))
                {
                    exception_file = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String exception_file");
                }
                if ((exception_file != null))
                {
                    result.exception_file = exception_file;
                }
                itemsCount = (itemsCount + 1);
                int? exception_line = default(int?);
                exception_line = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    exception_line = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "Int32 exception_line");
                }
                if ((exception_line.HasValue == true))
                {
                    result.exception_line = exception_line.Value;
                }
                itemsCount = (itemsCount + 1);
                string execute_date = default(string);
                execute_date = null;
                if ((itemsCount < unpackedItems))
                {
                    execute_date = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String execute_date");
                }
                if ((execute_date != null))
                {
                    result.execute_date = execute_date;
                }
                itemsCount = (itemsCount + 1);
                string reason_phrase = default(string);
                reason_phrase = null;
                if ((itemsCount < unpackedItems))
                {
                    reason_phrase = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String reason_phrase");
                }
                if ((reason_phrase != null))
                {
                    result.reason_phrase = reason_phrase;
                }
                itemsCount = (itemsCount + 1);
                int? status_code = default(int?);
                status_code = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    status_code = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "Int32 status_code");
                }
                if ((status_code.HasValue == true))
                {
                    result.status_code = status_code.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < unpackedItems); i = (i + 1))
                {
                    string memberName = default(string);
                    memberName = null;
                    string nullCheckTemp = default(string);
                    nullCheckTemp = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "MemberName");
                    if ((nullCheckTemp != null))
                    {
                        memberName = nullCheckTemp;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "status_code"))
                    {
                        int? status_code1 = default(int?);
                        status_code1 = default(int?);
                        status_code1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "Int32 status_code");
                        if ((status_code1.HasValue == true))
                        {
                            result.status_code = status_code1.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "reason_phrase"))
                        {
                            string reason_phrase1 = default(string);
                            reason_phrase1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String reason_phrase");
                            if ((reason_phrase1 != null))
                            {
                                result.reason_phrase = reason_phrase1;
                            }
                        }
                        else
                        {
                            if ((memberName == "execute_date"))
                            {
                                string execute_date1 = default(string);
                                execute_date1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String execute_date");
                                if ((execute_date1 != null))
                                {
                                    result.execute_date = execute_date1;
                                }
                            }
                            else
                            {
                                if ((memberName == "exception_line"))
                                {
                                    int? exception_line1 = default(int?);
                                    exception_line1 = default(int?);
                                    exception_line1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "Int32 exception_line");
                                    if ((exception_line1.HasValue == true))
                                    {
                                        result.exception_line = exception_line1.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "exception_file"))
                                    {
                                        string exception_file1 = default(string);
                                        exception_file1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String exception_file");
                                        if ((exception_file1 != null))
                                        {
                                            result.exception_file = exception_file1;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "error_message"))
                                        {
                                            string error_message1 = default(string);
                                            error_message1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String error_message");
                                            if ((error_message1 != null))
                                            {
                                                result.error_message = error_message1;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "dialog_message"))
                                            {
                                                string dialog_message1 = default(string);
                                                dialog_message1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cheer.Vote.Response.Root), "System.String dialog_message");
                                                if ((dialog_message1 != null))
                                                {
                                                    result.dialog_message = dialog_message1;
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "body"))
                                                {
                                                    Comm.Core.Api.Cheer.Vote.Response.Main body1 = default(Comm.Core.Api.Cheer.Vote.Response.Main);
                                                    if ((unpacker.Read() == false))
                                                    {
                                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader == false)
                                                                && (unpacker.IsMapHeader == false)))
                                                    {
                                                        body1 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else
                                                    {
                                                        MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                                        subtreeUnpacker1 = unpacker.ReadSubtree();
                                                        try
                                                        {
                                                            body1 = this._serializer1.UnpackFrom(subtreeUnpacker1);
                                                        }
                                                        finally
                                                        {
                                                            if ((subtreeUnpacker1 != null))
                                                            {
                                                                subtreeUnpacker1.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((body1 != null))
                                                    {
                                                        result.body = body1;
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
    public class Comm_Core_Api_Deck_Battle_Request_DeckBattle_DeckBattleObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject>
    {
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<long?> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Deck_Battle_Request_DeckBattle_DeckBattleObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long?>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject objectTree)
        {
            packer.PackMapHeader(7);
            this._serializer0.PackTo(packer, "card_no_1");
            this._serializer1.PackTo(packer, objectTree.card_no_1);
            this._serializer0.PackTo(packer, "card_no_2");
            this._serializer1.PackTo(packer, objectTree.card_no_2);
            this._serializer0.PackTo(packer, "card_no_3");
            this._serializer1.PackTo(packer, objectTree.card_no_3);
            this._serializer0.PackTo(packer, "card_no_4");
            this._serializer1.PackTo(packer, objectTree.card_no_4);
            this._serializer0.PackTo(packer, "card_no_5");
            this._serializer1.PackTo(packer, objectTree.card_no_5);
            this._serializer0.PackTo(packer, "deck_no");
            this._serializer2.PackTo(packer, objectTree.deck_no);
            this._serializer0.PackTo(packer, "main_deck_flag");
            this._serializer2.PackTo(packer, objectTree.main_deck_flag);
        }
        
        protected override Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject result = default(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject);
            result = new Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject();
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = default(int);
                itemsCount = 0;
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                long? card_no_1 = default(long?);
                card_no_1 = default(long?);
                if ((itemsCount < unpackedItems))
                {
                    card_no_1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_1");
                }
                if ((card_no_1.HasValue == true))
                {
                    result.card_no_1 = card_no_1;
                }
                itemsCount = (itemsCount + 1);
                long? card_no_2 = default(long?);
                card_no_2 = default(long?);
                if ((itemsCount < unpackedItems))
                {
                    card_no_2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_2");
                }
                if ((card_no_2.HasValue == true))
                {
                    result.card_no_2 = card_no_2;
                }
                itemsCount = (itemsCount + 1);
                long? card_no_3 = default(long?);
                card_no_3 = default(long?);
                if ((itemsCount < unpackedItems))
                {
                    card_no_3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_3");
                }
                if ((card_no_3.HasValue == true))
                {
                    result.card_no_3 = card_no_3;
                }
                itemsCount = (itemsCount + 1);
                long? card_no_4 = default(long?);
                card_no_4 = default(long?);
                if ((itemsCount < unpackedItems))
                {
                    card_no_4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_4");
                }
                if ((card_no_4.HasValue == true))
                {
                    result.card_no_4 = card_no_4;
                }
                itemsCount = (itemsCount + 1);
                long? card_no_5 = default(long?);
                card_no_5 = default(long?);
                if ((itemsCount < unpackedItems))
                {
                    card_no_5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_5");
                }
                if ((card_no_5.HasValue == true))
                {
                    result.card_no_5 = card_no_5;
                }
                itemsCount = (itemsCount + 1);
                int? deck_no = default(int?);
                deck_no = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    deck_no = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "Int32 deck_no");
                }
                if ((deck_no.HasValue == true))
                {
                    result.deck_no = deck_no.Value;
                }
                itemsCount = (itemsCount + 1);
                int? main_deck_flag = default(int?);
                main_deck_flag = default(int?);
                if ((itemsCount < unpackedItems))
                {
                    main_deck_flag = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "Int32 main_deck_flag");
                }
                if ((main_deck_flag.HasValue == true))
                {
                    result.main_deck_flag = main_deck_flag.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                int unpackedItems = default(int);
                unpackedItems = 0;
                unpackedItems = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < unpackedItems); i = (i + 1))
                {
                    string memberName = default(string);
                    memberName = null;
                    string nullCheckTemp = default(string);
                    nullCheckTemp = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "MemberName");
                    if ((nullCheckTemp != null))
                    {
                        memberName = nullCheckTemp;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "main_deck_flag"))
                    {
                        int? main_deck_flag1 = default(int?);
                        main_deck_flag1 = default(int?);
                        main_deck_flag1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "Int32 main_deck_flag");
                        if ((main_deck_flag1.HasValue == true))
                        {
                            result.main_deck_flag = main_deck_flag1.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "deck_no"))
                        {
                            int? deck_no1 = default(int?);
                            deck_no1 = default(int?);
                            deck_no1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "Int32 deck_no");
                            if ((deck_no1.HasValue == true))
                            {
                                result.deck_no = deck_no1.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "card_no_5"))
                            {
                                long? card_no_51 = default(long?);
                                card_no_51 = default(long?);
                                card_no_51 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_5");
                                if ((card_no_51.HasValue == true))
                                {
                                    result.card_no_5 = card_no_51;
                                }
                            }
                            else
                            {
                                if ((memberName == "card_no_4"))
                                {
                                    long? card_no_41 = default(long?);
                                    card_no_41 = default(long?);
                                    card_no_41 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_4");
                                    if ((card_no_41.HasValue == true))
                                    {
                                        result.card_no_4 = card_no_41;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "card_no_3"))
                                    {
                                        long? card_no_31 = default(long?);
                                        card_no_31 = default(long?);
                                        card_no_31 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_3");
                                        if ((card_no_31.HasValue == true))
                                        {
                                            result.card_no_3 = card_no_31;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "card_no_2"))
                                        {
                                            long? card_no_21 = default(long?);
                                            card_no_21 = default(long?);
                                            card_no_21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_2");
                                            if ((card_no_21.HasValue == true))
                                            {
                                                result.card_no_2 = card_no_21;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "card_no_1"))
                                            {
                                                long? card_no_11 = default(long?);
                                                card_no_11 = default(long?);
                                                card_no_11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject), "System.Nullable`1[System.Int64] card_no_1");
                                                if ((card_no_11.HasValue == true))
                                                {
                                                    result.card_no_1 = card_no_11;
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
