namespace MsgPack.Serialization.GeneratedSerializers
{
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProduct_MProductObjectSerializer : MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject>
    {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<uint> _serializer2;
        
        private MessagePackSerializer<System.Nullable<uint>> _serializer3;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer4;
        
        public Comm_Core_Api_GenericObjects_Master_MProduct_MProductObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<System.Nullable<uint>>(schema3);
            MsgPack.Serialization.PolymorphismSchema schema4 = default(MsgPack.Serialization.PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<System.Nullable<int>>(schema4);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject objectTree)
        {
            packer.PackMapHeader(10);
            this._serializer0.PackTo(packer, "icon_file_name");
            this._serializer0.PackTo(packer, objectTree.icon_file_name);
            this._serializer0.PackTo(packer, "max_count");
            this._serializer1.PackTo(packer, objectTree.max_count);
            this._serializer0.PackTo(packer, "num");
            this._serializer1.PackTo(packer, objectTree.num);
            this._serializer0.PackTo(packer, "platform_product_id");
            this._serializer0.PackTo(packer, objectTree.platform_product_id);
            this._serializer0.PackTo(packer, "price");
            this._serializer2.PackTo(packer, objectTree.price);
            this._serializer0.PackTo(packer, "product_id");
            this._serializer2.PackTo(packer, objectTree.product_id);
            this._serializer0.PackTo(packer, "product_name_id");
            this._serializer1.PackTo(packer, objectTree.product_name_id);
            this._serializer0.PackTo(packer, "sale_explanation_id");
            this._serializer3.PackTo(packer, objectTree.sale_explanation_id);
            this._serializer0.PackTo(packer, "sort_no");
            this._serializer4.PackTo(packer, objectTree.sort_no);
            this._serializer0.PackTo(packer, "target_product_id");
            this._serializer4.PackTo(packer, objectTree.target_product_id);
        }
        
        protected override global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject UnpackFromCore(MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject result = default(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject();
            if (unpacker.IsArrayHeader)
            {
                int unpackedItems = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                nullable0 = null;
                if ((unpackedItems < itemsCount))
                {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.String icon_file_name");
                }
                if ((nullable0 != null))
                {
                    result.icon_file_name = nullable0;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 max_count");
                }
                if (nullable1.HasValue)
                {
                    result.max_count = nullable1.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 num");
                }
                if (nullable2.HasValue)
                {
                    result.num = nullable2.Value;
                }
                unpackedItems = (unpackedItems + 1);
                string nullable3 = default(string);
                nullable3 = null;
                if ((unpackedItems < itemsCount))
                {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.String platform_product_id");
                }
                if ((nullable3 != null))
                {
                    result.platform_product_id = nullable3;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<uint> nullable4 = default(System.Nullable<uint>);
                nullable4 = default(System.Nullable<uint>);
                if ((unpackedItems < itemsCount))
                {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "UInt32 price");
                }
                if (nullable4.HasValue)
                {
                    result.price = nullable4.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<uint> nullable5 = default(System.Nullable<uint>);
                nullable5 = default(System.Nullable<uint>);
                if ((unpackedItems < itemsCount))
                {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "UInt32 product_id");
                }
                if (nullable5.HasValue)
                {
                    result.product_id = nullable5.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 product_name_id");
                }
                if (nullable6.HasValue)
                {
                    result.product_name_id = nullable6.Value;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<uint> nullable7 = default(System.Nullable<uint>);
                nullable7 = default(System.Nullable<uint>);
                if ((unpackedItems < itemsCount))
                {
                    nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.UInt32] sale_explanation_id");
                }
                if (nullable7.HasValue)
                {
                    result.sale_explanation_id = nullable7;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable8 = default(System.Nullable<int>);
                nullable8 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.Int32] sort_no");
                }
                if (nullable8.HasValue)
                {
                    result.sort_no = nullable8;
                }
                unpackedItems = (unpackedItems + 1);
                System.Nullable<int> nullable9 = default(System.Nullable<int>);
                nullable9 = default(System.Nullable<int>);
                if ((unpackedItems < itemsCount))
                {
                    nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.Int32] target_product_id");
                }
                if (nullable9.HasValue)
                {
                    result.target_product_id = nullable9;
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
                    nullable41 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "MemberName");
                    if ((nullable41 != null))
                    {
                        memberName = nullable41;
                    }
                    else
                    {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "target_product_id"))
                    {
                        System.Nullable<int> nullable81 = default(System.Nullable<int>);
                        nullable81 = default(System.Nullable<int>);
                        nullable81 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.Int32] target_product_id");
                        if (nullable81.HasValue)
                        {
                            result.target_product_id = nullable81;
                        }
                    }
                    else
                    {
                        if ((memberName == "sort_no"))
                        {
                            System.Nullable<int> nullable71 = default(System.Nullable<int>);
                            nullable71 = default(System.Nullable<int>);
                            nullable71 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.Int32] sort_no");
                            if (nullable71.HasValue)
                            {
                                result.sort_no = nullable71;
                            }
                        }
                        else
                        {
                            if ((memberName == "sale_explanation_id"))
                            {
                                System.Nullable<uint> nullable61 = default(System.Nullable<uint>);
                                nullable61 = default(System.Nullable<uint>);
                                nullable61 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.Nullable`1[System.UInt32] sale_explanation_id");
                                if (nullable61.HasValue)
                                {
                                    result.sale_explanation_id = nullable61;
                                }
                            }
                            else
                            {
                                if ((memberName == "product_name_id"))
                                {
                                    System.Nullable<int> nullable51 = default(System.Nullable<int>);
                                    nullable51 = default(System.Nullable<int>);
                                    nullable51 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 product_name_id");
                                    if (nullable51.HasValue)
                                    {
                                        result.product_name_id = nullable51.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "product_id"))
                                    {
                                        System.Nullable<uint> nullable31 = default(System.Nullable<uint>);
                                        nullable31 = default(System.Nullable<uint>);
                                        nullable31 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "UInt32 product_id");
                                        if (nullable31.HasValue)
                                        {
                                            result.product_id = nullable31.Value;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "price"))
                                        {
                                            System.Nullable<uint> nullable21 = default(System.Nullable<uint>);
                                            nullable21 = default(System.Nullable<uint>);
                                            nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "UInt32 price");
                                            if (nullable21.HasValue)
                                            {
                                                result.price = nullable21.Value;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "platform_product_id"))
                                            {
                                                string nullable9 = default(string);
                                                nullable9 = null;
                                                nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.String platform_product_id");
                                                if ((nullable9 != null))
                                                {
                                                    result.platform_product_id = nullable9;
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "num"))
                                                {
                                                    System.Nullable<int> nullable22 = default(System.Nullable<int>);
                                                    nullable22 = default(System.Nullable<int>);
                                                    nullable22 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 num");
                                                    if (nullable22.HasValue)
                                                    {
                                                        result.num = nullable22.Value;
                                                    }
                                                }
                                                else
                                                {
                                                    if ((memberName == "max_count"))
                                                    {
                                                        System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                                        nullable11 = default(System.Nullable<int>);
                                                        nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "Int32 max_count");
                                                        if (nullable11.HasValue)
                                                        {
                                                            result.max_count = nullable11.Value;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if ((memberName == "icon_file_name"))
                                                        {
                                                            string nullable1 = default(string);
                                                            nullable1 = null;
                                                            nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MProduct.MProductObject), "System.String icon_file_name");
                                                            if ((nullable1 != null))
                                                            {
                                                                result.icon_file_name = nullable1;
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
