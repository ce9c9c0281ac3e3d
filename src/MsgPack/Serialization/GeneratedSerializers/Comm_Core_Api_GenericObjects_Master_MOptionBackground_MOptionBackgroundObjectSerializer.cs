namespace MsgPack.Serialization.GeneratedSerializers
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MOptionBackground_MOptionBackgroundObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MOptionBackground_MOptionBackgroundObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject objectTree)
        {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "get_type");
            this._serializer1.PackTo(packer, objectTree.get_type);
            this._serializer0.PackTo(packer, "option_background_id");
            this._serializer1.PackTo(packer, objectTree.option_background_id);
            this._serializer0.PackTo(packer, "option_id1");
            this._serializer2.PackTo(packer, objectTree.option_id1);
            this._serializer0.PackTo(packer, "prefab_id");
            this._serializer1.PackTo(packer, objectTree.prefab_id);
            this._serializer0.PackTo(packer, "queue_sheet_name");
            this._serializer0.PackTo(packer, objectTree.queue_sheet_name);
            this._serializer0.PackTo(packer, "voice_name");
            this._serializer0.PackTo(packer, objectTree.voice_name);
        }
        
        protected override global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject result = default(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItems = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 get_type");
                }
                if (nullable0.HasValue)
                {
                    result.get_type = nullable0.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 option_background_id");
                }
                if (nullable1.HasValue)
                {
                    result.option_background_id = nullable1.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.Nullable`1[System.Int32] option_id1");
                }
                if (nullable2.HasValue)
                {
                    result.option_id1 = nullable2;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 prefab_id");
                }
                if (nullable3.HasValue)
                {
                    result.prefab_id = nullable3.Value;
                }
                unpackedItems = (unpackedItems + 1);
                string nullable4 = default(string);
                nullable4 = null;
                if ((unpackedItems < itemsCount))
                {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.String queue_sheet_name");
                }
                if ((nullable4 != null))
                {
                    result.queue_sheet_name = nullable4;
                }
                unpackedItems = (unpackedItems + 1);
                string nullable5 = default(string);
                nullable5 = null;
                if ((unpackedItems < itemsCount))
                {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.String voice_name");
                }
                if ((nullable5 != null))
                {
                    result.voice_name = nullable5;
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
                    string nullable5 = default(string);
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "MemberName");
                    if ((nullable5 != null))
                    {
                        memberName = nullable5;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "voice_name"))
                    {
                        string nullable41 = default(string);
                        nullable41 = null;
                        nullable41 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.String voice_name");
                        if ((nullable41 != null))
                        {
                            result.voice_name = nullable41;
                        }
                    }
                    else
                    {
                        if ((memberName == "queue_sheet_name"))
                        {
                            string nullable4 = default(string);
                            nullable4 = null;
                            nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.String queue_sheet_name");
                            if ((nullable4 != null))
                            {
                                result.queue_sheet_name = nullable4;
                            }
                        }
                        else
                        {
                            if ((memberName == "prefab_id"))
                            {
                                System.Nullable<int> nullable31 = default(System.Nullable<int>);
                                nullable31 = default(System.Nullable<int>);
                                nullable31 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 prefab_id");
                                if (nullable31.HasValue)
                                {
                                    result.prefab_id = nullable31.Value;
                                }
                            }
                            else
                            {
                                if ((memberName == "option_id1"))
                                {
                                    System.Nullable<int> nullable21 = default(System.Nullable<int>);
                                    nullable21 = default(System.Nullable<int>);
                                    nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "System.Nullable`1[System.Int32] option_id1");
                                    if (nullable21.HasValue)
                                    {
                                        result.option_id1 = nullable21;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "option_background_id"))
                                    {
                                        System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                        nullable11 = default(System.Nullable<int>);
                                        nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 option_background_id");
                                        if (nullable11.HasValue)
                                        {
                                            result.option_background_id = nullable11.Value;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "get_type"))
                                        {
                                            System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                            nullable1 = default(System.Nullable<int>);
                                            nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MOptionBackground.MOptionBackgroundObject), "Int32 get_type");
                                            if (nullable1.HasValue)
                                            {
                                                result.get_type = nullable1.Value;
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
