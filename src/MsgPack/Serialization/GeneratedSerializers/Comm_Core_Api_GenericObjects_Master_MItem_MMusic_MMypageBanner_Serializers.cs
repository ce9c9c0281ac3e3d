namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MItem_MItemObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MItem.MItemObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<long>> _serializer3;
        
        public Comm_Core_Api_GenericObjects_Master_MItem_MItemObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<System.Nullable<long>>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MItem.MItemObject objectTree) {
            packer.PackMapHeader(15);
            this._serializer0.PackTo(packer, "change_item_id");
            this._serializer1.PackTo(packer, objectTree.change_item_id);
            this._serializer0.PackTo(packer, "change_type");
            this._serializer2.PackTo(packer, objectTree.change_type);
            this._serializer0.PackTo(packer, "detail_name_id");
            this._serializer2.PackTo(packer, objectTree.detail_name_id);
            this._serializer0.PackTo(packer, "effect_type");
            this._serializer2.PackTo(packer, objectTree.effect_type);
            this._serializer0.PackTo(packer, "effect_value");
            this._serializer1.PackTo(packer, objectTree.effect_value);
            this._serializer0.PackTo(packer, "item_category");
            this._serializer2.PackTo(packer, objectTree.item_category);
            this._serializer0.PackTo(packer, "item_id");
            this._serializer2.PackTo(packer, objectTree.item_id);
            this._serializer0.PackTo(packer, "item_name_id");
            this._serializer2.PackTo(packer, objectTree.item_name_id);
            this._serializer0.PackTo(packer, "limit_date_type");
            this._serializer1.PackTo(packer, objectTree.limit_date_type);
            this._serializer0.PackTo(packer, "limit_flag");
            this._serializer2.PackTo(packer, objectTree.limit_flag);
            this._serializer0.PackTo(packer, "limit_option_id");
            this._serializer1.PackTo(packer, objectTree.limit_option_id);
            this._serializer0.PackTo(packer, "num_max_limit");
            this._serializer2.PackTo(packer, objectTree.num_max_limit);
            this._serializer0.PackTo(packer, "sort_no");
            this._serializer2.PackTo(packer, objectTree.sort_no);
            this._serializer0.PackTo(packer, "transition_link");
            this._serializer3.PackTo(packer, objectTree.transition_link);
            this._serializer0.PackTo(packer, "unit_id");
            this._serializer2.PackTo(packer, objectTree.unit_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MItem.MItemObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MItem.MItemObject result = default(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject);
            result = new Comm.Core.Api.GenericObjects.Master.MItem.MItemObject();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] change_item_id");
                }
                if (nullable0.HasValue) {
                    result.change_item_id = nullable0;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 change_type");
                }
                if (nullable1.HasValue) {
                    result.change_type = nullable1.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 detail_name_id");
                }
                if (nullable2.HasValue) {
                    result.detail_name_id = nullable2.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 effect_type");
                }
                if (nullable3.HasValue) {
                    result.effect_type = nullable3.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] effect_value");
                }
                if (nullable4.HasValue) {
                    result.effect_value = nullable4;
                }
                i = (i + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_category");
                }
                if (nullable5.HasValue) {
                    result.item_category = nullable5.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_id");
                }
                if (nullable6.HasValue) {
                    result.item_id = nullable6.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_name_id");
                }
                if (nullable7.HasValue) {
                    result.item_name_id = nullable7.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable8 = default(System.Nullable<int>);
                nullable8 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] limit_date_type");
                }
                if (nullable8.HasValue) {
                    result.limit_date_type = nullable8;
                }
                i = (i + 1);
                System.Nullable<int> nullable9 = default(System.Nullable<int>);
                nullable9 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 limit_flag");
                }
                if (nullable9.HasValue) {
                    result.limit_flag = nullable9.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable10 = default(System.Nullable<int>);
                nullable10 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] limit_option_id");
                }
                if (nullable10.HasValue) {
                    result.limit_option_id = nullable10;
                }
                i = (i + 1);
                System.Nullable<int> nullable11 = default(System.Nullable<int>);
                nullable11 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 num_max_limit");
                }
                if (nullable11.HasValue) {
                    result.num_max_limit = nullable11.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable12 = default(System.Nullable<int>);
                nullable12 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 sort_no");
                }
                if (nullable12.HasValue) {
                    result.sort_no = nullable12.Value;
                }
                i = (i + 1);
                System.Nullable<long> nullable13 = default(System.Nullable<long>);
                nullable13 = default(System.Nullable<long>);
                if ((i < itemsCount)) {
                    nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int64] transition_link");
                }
                if (nullable13.HasValue) {
                    result.transition_link = nullable13;
                }
                i = (i + 1);
                System.Nullable<int> nullable14 = default(System.Nullable<int>);
                nullable14 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 unit_id");
                }
                if (nullable14.HasValue) {
                    result.unit_id = nullable14.Value;
                }
                i = (i + 1);
            }
            else {
                int j = 0;
                j = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < j); i0 = (i0 + 1)) {
                    string str = default(string);
                    string str0 = default(string);
                    str0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "MemberName");
                    if ((str0 == null)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    str = str0;
                    if ((str == "unit_id")) {
                        System.Nullable<int> nullable15 = default(System.Nullable<int>);
                        nullable15 = default(System.Nullable<int>);
                        nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 unit_id");
                        if (nullable15.HasValue) {
                            result.unit_id = nullable15.Value;
                        }
                    }
                    else {
                        if ((str == "transition_link")) {
                            System.Nullable<long> nullable16 = default(System.Nullable<long>);
                            nullable16 = default(System.Nullable<long>);
                            nullable16 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int64] transition_link");
                            if (nullable16.HasValue) {
                                result.transition_link = nullable16;
                            }
                        }
                        else {
                            if ((str == "sort_no")) {
                                System.Nullable<int> nullable17 = default(System.Nullable<int>);
                                nullable17 = default(System.Nullable<int>);
                                nullable17 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 sort_no");
                                if (nullable17.HasValue) {
                                    result.sort_no = nullable17.Value;
                                }
                            }
                            else {
                                if ((str == "num_max_limit")) {
                                    System.Nullable<int> nullable18 = default(System.Nullable<int>);
                                    nullable18 = default(System.Nullable<int>);
                                    nullable18 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 num_max_limit");
                                    if (nullable18.HasValue) {
                                        result.num_max_limit = nullable18.Value;
                                    }
                                }
                                else {
                                    if ((str == "limit_option_id")) {
                                        System.Nullable<int> nullable19 = default(System.Nullable<int>);
                                        nullable19 = default(System.Nullable<int>);
                                        nullable19 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] limit_option_id");
                                        if (nullable19.HasValue) {
                                            result.limit_option_id = nullable19;
                                        }
                                    }
                                    else {
                                        if ((str == "limit_flag")) {
                                            System.Nullable<int> nullable20 = default(System.Nullable<int>);
                                            nullable20 = default(System.Nullable<int>);
                                            nullable20 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 limit_flag");
                                            if (nullable20.HasValue) {
                                                result.limit_flag = nullable20.Value;
                                            }
                                        }
                                        else {
                                            if ((str == "limit_date_type")) {
                                                System.Nullable<int> nullable21 = default(System.Nullable<int>);
                                                nullable21 = default(System.Nullable<int>);
                                                nullable21 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] limit_date_type");
                                                if (nullable21.HasValue) {
                                                    result.limit_date_type = nullable21;
                                                }
                                            }
                                            else {
                                                if ((str == "item_name_id")) {
                                                    System.Nullable<int> nullable22 = default(System.Nullable<int>);
                                                    nullable22 = default(System.Nullable<int>);
                                                    nullable22 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_name_id");
                                                    if (nullable22.HasValue) {
                                                        result.item_name_id = nullable22.Value;
                                                    }
                                                }
                                                else {
                                                    if ((str == "item_id")) {
                                                        System.Nullable<int> nullable23 = default(System.Nullable<int>);
                                                        nullable23 = default(System.Nullable<int>);
                                                        nullable23 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_id");
                                                        if (nullable23.HasValue) {
                                                            result.item_id = nullable23.Value;
                                                        }
                                                    }
                                                    else {
                                                        if ((str == "item_category")) {
                                                            System.Nullable<int> nullable24 = default(System.Nullable<int>);
                                                            nullable24 = default(System.Nullable<int>);
                                                            nullable24 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 item_category");
                                                            if (nullable24.HasValue) {
                                                                result.item_category = nullable24.Value;
                                                            }
                                                        }
                                                        else {
                                                            if ((str == "effect_value")) {
                                                                System.Nullable<int> nullable25 = default(System.Nullable<int>);
                                                                nullable25 = default(System.Nullable<int>);
                                                                nullable25 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] effect_value");
                                                                if (nullable25.HasValue) {
                                                                    result.effect_value = nullable25;
                                                                }
                                                            }
                                                            else {
                                                                if ((str == "effect_type")) {
                                                                    System.Nullable<int> nullable26 = default(System.Nullable<int>);
                                                                    nullable26 = default(System.Nullable<int>);
                                                                    nullable26 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 effect_type");
                                                                    if (nullable26.HasValue) {
                                                                        result.effect_type = nullable26.Value;
                                                                    }
                                                                }
                                                                else {
                                                                    if ((str == "detail_name_id")) {
                                                                        System.Nullable<int> nullable27 = default(System.Nullable<int>);
                                                                        nullable27 = default(System.Nullable<int>);
                                                                        nullable27 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 detail_name_id");
                                                                        if (nullable27.HasValue) {
                                                                            result.detail_name_id = nullable27.Value;
                                                                        }
                                                                    }
                                                                    else {
                                                                        if ((str == "change_type")) {
                                                                            System.Nullable<int> nullable28 = default(System.Nullable<int>);
                                                                            nullable28 = default(System.Nullable<int>);
                                                                            nullable28 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "Int32 change_type");
                                                                            if (nullable28.HasValue) {
                                                                                result.change_type = nullable28.Value;
                                                                            }
                                                                        }
                                                                        else {
                                                                            if ((str == "change_item_id")) {
                                                                                System.Nullable<int> nullable29 = default(System.Nullable<int>);
                                                                                nullable29 = default(System.Nullable<int>);
                                                                                nullable29 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MItem.MItemObject), "System.Nullable`1[System.Int32] change_item_id");
                                                                                if (nullable29.HasValue) {
                                                                                    result.change_item_id = nullable29;
                                                                                }
                                                                            }
                                                                            else {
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
            return result;
        }
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MMusic_MMusicObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MMusic_MMusicObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject objectTree) {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "music_detail_id");
            this._serializer1.PackTo(packer, objectTree.music_detail_id);
            this._serializer0.PackTo(packer, "music_id");
            this._serializer1.PackTo(packer, objectTree.music_id);
            this._serializer0.PackTo(packer, "music_name_id");
            this._serializer1.PackTo(packer, objectTree.music_name_id);
            this._serializer0.PackTo(packer, "music_seconds");
            this._serializer1.PackTo(packer, objectTree.music_seconds);
            this._serializer0.PackTo(packer, "music_summary_id");
            this._serializer1.PackTo(packer, objectTree.music_summary_id);
            this._serializer0.PackTo(packer, "music_type");
            this._serializer1.PackTo(packer, objectTree.music_type);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject result = default(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject);
            result = new Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_detail_id");
                }
                if (nullable0.HasValue) {
                    result.music_detail_id = nullable0.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_id");
                }
                if (nullable1.HasValue) {
                    result.music_id = nullable1.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_name_id");
                }
                if (nullable2.HasValue) {
                    result.music_name_id = nullable2.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_seconds");
                }
                if (nullable3.HasValue) {
                    result.music_seconds = nullable3.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_summary_id");
                }
                if (nullable4.HasValue) {
                    result.music_summary_id = nullable4.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_type");
                }
                if (nullable5.HasValue) {
                    result.music_type = nullable5.Value;
                }
                i = (i + 1);
            }
            else {
                int j = 0;
                j = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < j); i0 = (i0 + 1)) {
                    string str = default(string);
                    string str0 = default(string);
                    str0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "MemberName");
                    if ((str0 == null)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    str = str0;
                    if ((str == "music_type")) {
                        System.Nullable<int> nullable6 = default(System.Nullable<int>);
                        nullable6 = default(System.Nullable<int>);
                        nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_type");
                        if (nullable6.HasValue) {
                            result.music_type = nullable6.Value;
                        }
                    }
                    else {
                        if ((str == "music_summary_id")) {
                            System.Nullable<int> nullable7 = default(System.Nullable<int>);
                            nullable7 = default(System.Nullable<int>);
                            nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_summary_id");
                            if (nullable7.HasValue) {
                                result.music_summary_id = nullable7.Value;
                            }
                        }
                        else {
                            if ((str == "music_seconds")) {
                                System.Nullable<int> nullable8 = default(System.Nullable<int>);
                                nullable8 = default(System.Nullable<int>);
                                nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_seconds");
                                if (nullable8.HasValue) {
                                    result.music_seconds = nullable8.Value;
                                }
                            }
                            else {
                                if ((str == "music_name_id")) {
                                    System.Nullable<int> nullable9 = default(System.Nullable<int>);
                                    nullable9 = default(System.Nullable<int>);
                                    nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_name_id");
                                    if (nullable9.HasValue) {
                                        result.music_name_id = nullable9.Value;
                                    }
                                }
                                else {
                                    if ((str == "music_id")) {
                                        System.Nullable<int> nullable10 = default(System.Nullable<int>);
                                        nullable10 = default(System.Nullable<int>);
                                        nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_id");
                                        if (nullable10.HasValue) {
                                            result.music_id = nullable10.Value;
                                        }
                                    }
                                    else {
                                        if ((str == "music_detail_id")) {
                                            System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                            nullable11 = default(System.Nullable<int>);
                                            nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMusic.MMusicObject), "Int32 music_detail_id");
                                            if (nullable11.HasValue) {
                                                result.music_detail_id = nullable11.Value;
                                            }
                                        }
                                        else {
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
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MMypageBanner_MMypageBannerObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<System.Nullable<long>> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MMypageBanner_MMypageBannerObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<System.Nullable<long>>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject objectTree) {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "banner_id");
            this._serializer1.PackTo(packer, objectTree.banner_id);
            this._serializer0.PackTo(packer, "banner_url");
            this._serializer0.PackTo(packer, objectTree.banner_url);
            this._serializer0.PackTo(packer, "display_type");
            this._serializer1.PackTo(packer, objectTree.display_type);
            this._serializer0.PackTo(packer, "transition_link");
            this._serializer2.PackTo(packer, objectTree.transition_link);
            this._serializer0.PackTo(packer, "transition_type");
            this._serializer1.PackTo(packer, objectTree.transition_type);
            this._serializer0.PackTo(packer, "url");
            this._serializer0.PackTo(packer, objectTree.url);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject result = default(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject);
            result = new Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int itemsCount = default(int);
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 banner_id");
                }
                if (nullable0.HasValue) {
                    result.banner_id = nullable0.Value;
                }
                i = (i + 1);
                string str = default(string);
                str = default(string);
                if ((i < itemsCount)) {
                    str = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.String banner_url");
                }
                if ((str != null)) {
                    result.banner_url = str;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 display_type");
                }
                if (nullable1.HasValue) {
                    result.display_type = nullable1.Value;
                }
                i = (i + 1);
                System.Nullable<long> nullable2 = default(System.Nullable<long>);
                nullable2 = default(System.Nullable<long>);
                if ((i < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.Nullable`1[System.Int64] transition_link");
                }
                if (nullable2.HasValue) {
                    result.transition_link = nullable2;
                }
                i = (i + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((i < itemsCount)) {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 transition_type");
                }
                if (nullable3.HasValue) {
                    result.transition_type = nullable3.Value;
                }
                i = (i + 1);
                string str0 = default(string);
                str0 = default(string);
                if ((i < itemsCount)) {
                    str0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.String url");
                }
                if ((str0 != null)) {
                    result.url = str0;
                }
                i = (i + 1);
            }
            else {
                int j = 0;
                j = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < j); i0 = (i0 + 1)) {
                    string str = default(string);
                    string str1 = default(string);
                    str1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "MemberName");
                    if ((str1 == null)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    str = str1;
                    if ((str == "url")) {
                        string str2 = default(string);
                        str2 = default(string);
                        str2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.String url");
                        if ((str2 != null)) {
                            result.url = str2;
                        }
                    }
                    else {
                        if ((str == "transition_type")) {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 transition_type");
                            if (nullable4.HasValue) {
                                result.transition_type = nullable4.Value;
                            }
                        }
                        else {
                            if ((str == "transition_link")) {
                                System.Nullable<long> nullable5 = default(System.Nullable<long>);
                                nullable5 = default(System.Nullable<long>);
                                nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.Nullable`1[System.Int64] transition_link");
                                if (nullable5.HasValue) {
                                    result.transition_link = nullable5;
                                }
                            }
                            else {
                                if ((str == "display_type")) {
                                    System.Nullable<int> nullable6 = default(System.Nullable<int>);
                                    nullable6 = default(System.Nullable<int>);
                                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 display_type");
                                    if (nullable6.HasValue) {
                                        result.display_type = nullable6.Value;
                                    }
                                }
                                else {
                                    if ((str == "banner_url")) {
                                        string str3 = default(string);
                                        str3 = default(string);
                                        str3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "System.String banner_url");
                                        if ((str3 != null)) {
                                            result.banner_url = str3;
                                        }
                                    }
                                    else {
                                        if ((str == "banner_id")) {
                                            System.Nullable<int> nullable7 = default(System.Nullable<int>);
                                            nullable7 = default(System.Nullable<int>);
                                            nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MMypageBanner.MMypageBannerObject), "Int32 banner_id");
                                            if (nullable7.HasValue) {
                                                result.banner_id = nullable7.Value;
                                            }
                                        }
                                        else {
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
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
