namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    /// <summary>
    ///     Represents serializer from/to Comm.Core.Api.Info.Config.Response.Main.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Config_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Config.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Info_Config_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Config.Response.Main objectTree) {
            packer.PackMapHeader(23);
            this._serializer0.PackTo(packer, "apple_review_change_flag");
            this._serializer1.PackTo(packer, objectTree.apple_review_change_flag);
            this._serializer0.PackTo(packer, "base_url_apple_review");
            this._serializer0.PackTo(packer, objectTree.base_url_apple_review);
            this._serializer0.PackTo(packer, "base_url_image");
            this._serializer0.PackTo(packer, objectTree.base_url_image);
            this._serializer0.PackTo(packer, "base_url_resource");
            this._serializer0.PackTo(packer, objectTree.base_url_resource);
            this._serializer0.PackTo(packer, "url_actors_help");
            this._serializer0.PackTo(packer, objectTree.url_actors_help);
            this._serializer0.PackTo(packer, "url_backup_twitter");
            this._serializer0.PackTo(packer, objectTree.url_backup_twitter);
            this._serializer0.PackTo(packer, "url_before_inquiry");
            this._serializer0.PackTo(packer, objectTree.url_before_inquiry);
            this._serializer0.PackTo(packer, "url_cheer_point_description");
            this._serializer0.PackTo(packer, objectTree.url_cheer_point_description);
            this._serializer0.PackTo(packer, "url_cheer_result");
            this._serializer0.PackTo(packer, objectTree.url_cheer_result);
            this._serializer0.PackTo(packer, "url_daily_lesson");
            this._serializer0.PackTo(packer, objectTree.url_daily_lesson);
            this._serializer0.PackTo(packer, "url_help");
            this._serializer0.PackTo(packer, objectTree.url_help);
            this._serializer0.PackTo(packer, "url_mainte");
            this._serializer0.PackTo(packer, objectTree.url_mainte);
            this._serializer0.PackTo(packer, "url_news_all");
            this._serializer0.PackTo(packer, objectTree.url_news_all);
            this._serializer0.PackTo(packer, "url_news_event");
            this._serializer0.PackTo(packer, objectTree.url_news_event);
            this._serializer0.PackTo(packer, "url_news_trouble");
            this._serializer0.PackTo(packer, objectTree.url_news_trouble);
            this._serializer0.PackTo(packer, "url_privacypolicy");
            this._serializer0.PackTo(packer, objectTree.url_privacypolicy);
            this._serializer0.PackTo(packer, "url_right");
            this._serializer0.PackTo(packer, objectTree.url_right);
            this._serializer0.PackTo(packer, "url_scout");
            this._serializer0.PackTo(packer, objectTree.url_scout);
            this._serializer0.PackTo(packer, "url_settlement");
            this._serializer0.PackTo(packer, objectTree.url_settlement);
            this._serializer0.PackTo(packer, "url_specified");
            this._serializer0.PackTo(packer, objectTree.url_specified);
            this._serializer0.PackTo(packer, "url_store");
            this._serializer0.PackTo(packer, objectTree.url_store);
            this._serializer0.PackTo(packer, "url_terms");
            this._serializer0.PackTo(packer, objectTree.url_terms);
            this._serializer0.PackTo(packer, "url_transfer_twitter");
            this._serializer0.PackTo(packer, objectTree.url_transfer_twitter);
        }
        
        protected override Comm.Core.Api.Info.Config.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Config.Response.Main result = default(Comm.Core.Api.Info.Config.Response.Main);
            result = new Comm.Core.Api.Info.Config.Response.Main();
            // Array
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int key = default(int);
                key = ((int)(0));
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((key < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "Int32 apple_review_change_flag");
                }
                if (nullable0 != null) {
                    result.apple_review_change_flag = nullable0.Value;
                }
                key++;
                string unpacked0 = default(string);
                unpacked0 = null;
                if ((key < itemsCount)) {
                    unpacked0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_apple_review");
                }
                if (unpacked0 != null) {
                    result.base_url_apple_review = unpacked0;
                }
                key++;
                string unpacked1 = default(string);
                unpacked1 = null;
                if ((key < itemsCount)) {
                    unpacked1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_image");
                }
                if (unpacked1 != null) {
                    result.base_url_image = unpacked1;
                }
                key++;
                string unpacked2 = default(string);
                unpacked2 = null;
                if ((key < itemsCount)) {
                    unpacked2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_resource");
                }
                if (unpacked2 != null) {
                    result.base_url_resource = unpacked2;
                }
                key++;
                string unpacked3 = default(string);
                unpacked3 = null;
                if ((key < itemsCount)) {
                    unpacked3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_actors_help");
                }
                if (unpacked3 != null) {
                    result.url_actors_help = unpacked3;
                }
                key++;
                string unpacked4 = default(string);
                unpacked4 = null;
                if ((key < itemsCount)) {
                    unpacked4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_backup_twitter");
                }
                if (unpacked4 != null) {
                    result.url_backup_twitter = unpacked4;
                }
                key++;
                string unpacked5 = default(string);
                unpacked5 = null;
                if ((key < itemsCount)) {
                    unpacked5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_before_inquiry");
                }
                if (unpacked5 != null) {
                    result.url_before_inquiry = unpacked5;
                }
                key++;
                string unpacked6 = default(string);
                unpacked6 = null;
                if ((key < itemsCount)) {
                    unpacked6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_cheer_point_description");
                }
                if (unpacked6 != null) {
                    result.url_cheer_point_description = unpacked6;
                }
                key++;
                string unpacked7 = default(string);
                unpacked7 = null;
                if ((key < itemsCount)) {
                    unpacked7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_cheer_result");
                }
                if (unpacked7 != null) {
                    result.url_cheer_result = unpacked7;
                }
                key++;
                string unpacked8 = default(string);
                unpacked8 = null;
                if ((key < itemsCount)) {
                    unpacked8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_daily_lesson");
                }
                if (unpacked8 != null) {
                    result.url_daily_lesson = unpacked8;
                }
                key++;
                string unpacked9 = default(string);
                unpacked9 = null;
                if ((key < itemsCount)) {
                    unpacked9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_help");
                }
                if (unpacked9 != null) {
                    result.url_help = unpacked9;
                }
                key++;
                string unpacked10 = default(string);
                unpacked10 = null;
                if ((key < itemsCount)) {
                    unpacked10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_mainte");
                }
                if (unpacked10 != null) {
                    result.url_mainte = unpacked10;
                }
                key++;
                string unpacked11 = default(string);
                unpacked11 = null;
                if ((key < itemsCount)) {
                    unpacked11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_all");
                }
                if (unpacked11 != null) {
                    result.url_news_all = unpacked11;
                }
                key++;
                string unpacked12 = default(string);
                unpacked12 = null;
                if ((key < itemsCount)) {
                    unpacked12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_event");
                }
                if (unpacked12 != null) {
                    result.url_news_event = unpacked12;
                }
                key++;
                string unpacked13 = default(string);
                unpacked13 = null;
                if ((key < itemsCount)) {
                    unpacked13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_trouble");
                }
                if (unpacked13 != null) {
                    result.url_news_trouble = unpacked13;
                }
                key++;
                string unpacked14 = default(string);
                unpacked14 = null;
                if ((key < itemsCount)) {
                    unpacked14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_privacypolicy");
                }
                if (unpacked14 != null) {
                    result.url_privacypolicy = unpacked14;
                }
                key++;
                string unpacked15 = default(string);
                unpacked15 = null;
                if ((key < itemsCount)) {
                    unpacked15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_right");
                }
                if (unpacked15 != null) {
                    result.url_right = unpacked15;
                }
                key++;
                string unpacked16 = default(string);
                unpacked16 = null;
                if ((key < itemsCount)) {
                    unpacked16 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_scout");
                }
                if (unpacked16 != null) {
                    result.url_scout = unpacked16;
                }
                key++;
                string unpacked17 = default(string);
                unpacked17 = null;
                if ((key < itemsCount)) {
                    unpacked17 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_settlement");
                }
                if (unpacked17 != null) {
                    result.url_settlement = unpacked17;
                }
                key++;
                string unpacked18 = default(string);
                unpacked18 = null;
                if ((key < itemsCount)) {
                    unpacked18 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_specified");
                }
                if (unpacked18 != null) {
                    result.url_specified = unpacked18;
                }
                key++;
                string unpacked19 = default(string);
                unpacked19 = null;
                if ((key < itemsCount)) {
                    unpacked19 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_store");
                }
                if (unpacked19 != null) {
                    result.url_store = unpacked19;
                }
                key++;
                string unpacked20 = default(string);
                unpacked20 = null;
                if ((key < itemsCount)) {
                    unpacked20 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_terms");
                }
                if (unpacked20 != null) {
                    result.url_terms = unpacked20;
                }
                key++;
                string unpacked21 = default(string);
                unpacked21 = null;
                if ((key < itemsCount)) {
                    unpacked21 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_transfer_twitter");
                }
                if (unpacked21 != null) {
                    result.url_transfer_twitter = unpacked21;
                }
                key++;
            }
            else {
                int itemsCount0 = default(int);
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i++) {
                    string unpacked22 = default(string);
                    string unpacked23 = default(string);
                    unpacked23 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "MemberName");
                    if ((unpacked23 != null)) {
                        unpacked22 = unpacked23;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacked22 == "url_transfer_twitter")) {
                        string nullable1 = default(string);
                        nullable1 = null;
                        nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_transfer_twitter");
                        if (nullable1 != null) {
                            result.url_transfer_twitter = nullable1;
                        }
                    }
                    else {
                        if ((unpacked22 == "url_terms")) {
                            string nullable2 = default(string);
                            nullable2 = null;
                            nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_terms");
                            if (nullable2 != null) {
                                result.url_terms = nullable2;
                            }
                        }
                        else {
                            if ((unpacked22 == "url_store")) {
                                string nullable3 = default(string);
                                nullable3 = null;
                                nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_store");
                                if (nullable3 != null) {
                                    result.url_store = nullable3;
                                }
                            }
                            else {
                                if ((unpacked22 == "url_specified")) {
                                    string nullable4 = default(string);
                                    nullable4 = null;
                                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_specified");
                                    if (nullable4 != null) {
                                        result.url_specified = nullable4;
                                    }
                                }
                                else {
                                    if ((unpacked22 == "url_settlement")) {
                                        string nullable5 = default(string);
                                        nullable5 = null;
                                        nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_settlement");
                                        if (nullable5 != null) {
                                            result.url_settlement = nullable5;
                                        }
                                    }
                                    else {
                                        if ((unpacked22 == "url_scout")) {
                                            string nullable6 = default(string);
                                            nullable6 = null;
                                            nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_scout");
                                            if (nullable6 != null) {
                                                result.url_scout = nullable6;
                                            }
                                        }
                                        else {
                                            if ((unpacked22 == "url_right")) {
                                                string nullable7 = default(string);
                                                nullable7 = null;
                                                nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_right");
                                                if (nullable7 != null) {
                                                    result.url_right = nullable7;
                                                }
                                            }
                                            else {
                                                if ((unpacked22 == "url_privacypolicy")) {
                                                    string nullable8 = default(string);
                                                    nullable8 = null;
                                                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_privacypolicy");
                                                    if (nullable8 != null) {
                                                        result.url_privacypolicy = nullable8;
                                                    }
                                                }
                                                else {
                                                    if ((unpacked22 == "url_news_trouble")) {
                                                        string nullable9 = default(string);
                                                        nullable9 = null;
                                                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_trouble");
                                                        if (nullable9 != null) {
                                                            result.url_news_trouble = nullable9;
                                                        }
                                                    }
                                                    else {
                                                        if ((unpacked22 == "url_news_event")) {
                                                            string nullable10 = default(string);
                                                            nullable10 = null;
                                                            nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_event");
                                                            if (nullable10 != null) {
                                                                result.url_news_event = nullable10;
                                                            }
                                                        }
                                                        else {
                                                            if ((unpacked22 == "url_news_all")) {
                                                                string nullable11 = default(string);
                                                                nullable11 = null;
                                                                nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_news_all");
                                                                if (nullable11 != null) {
                                                                    result.url_news_all = nullable11;
                                                                }
                                                            }
                                                            else {
                                                                if ((unpacked22 == "url_mainte")) {
                                                                    string nullable12 = default(string);
                                                                    nullable12 = null;
                                                                    nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_mainte");
                                                                    if (nullable12 != null) {
                                                                        result.url_mainte = nullable12;
                                                                    }
                                                                }
                                                                else {
                                                                    if ((unpacked22 == "url_help")) {
                                                                        string nullable13 = default(string);
                                                                        nullable13 = null;
                                                                        nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_help");
                                                                        if (nullable13 != null) {
                                                                            result.url_help = nullable13;
                                                                        }
                                                                    }
                                                                    else {
                                                                        if ((unpacked22 == "url_daily_lesson")) {
                                                                            string nullable14 = default(string);
                                                                            nullable14 = null;
                                                                            nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_daily_lesson");
                                                                            if (nullable14 != null) {
                                                                                result.url_daily_lesson = nullable14;
                                                                            }
                                                                        }
                                                                        else {
                                                                            if ((unpacked22 == "url_cheer_result")) {
                                                                                string nullable15 = default(string);
                                                                                nullable15 = null;
                                                                                nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_cheer_result");
                                                                                if (nullable15 != null) {
                                                                                    result.url_cheer_result = nullable15;
                                                                                }
                                                                            }
                                                                            else {
                                                                                if ((unpacked22 == "url_cheer_point_description")) {
                                                                                    string nullable16 = default(string);
                                                                                    nullable16 = null;
                                                                                    nullable16 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_cheer_point_description");
                                                                                    if (nullable16 != null) {
                                                                                        result.url_cheer_point_description = nullable16;
                                                                                    }
                                                                                }
                                                                                else {
                                                                                    if ((unpacked22 == "url_before_inquiry")) {
                                                                                        string nullable17 = default(string);
                                                                                        nullable17 = null;
                                                                                        nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_before_inquiry");
                                                                                        if (nullable17 != null) {
                                                                                            result.url_before_inquiry = nullable17;
                                                                                        }
                                                                                    }
                                                                                    else {
                                                                                        if ((unpacked22 == "url_backup_twitter")) {
                                                                                            string nullable18 = default(string);
                                                                                            nullable18 = null;
                                                                                            nullable18 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_backup_twitter");
                                                                                            if (nullable18 != null) {
                                                                                                result.url_backup_twitter = nullable18;
                                                                                            }
                                                                                        }
                                                                                        else {
                                                                                            if ((unpacked22 == "url_actors_help")) {
                                                                                                string nullable19 = default(string);
                                                                                                nullable19 = null;
                                                                                                nullable19 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String url_actors_help");
                                                                                                if (nullable19 != null) {
                                                                                                    result.url_actors_help = nullable19;
                                                                                                }
                                                                                            }
                                                                                            else {
                                                                                                if ((unpacked22 == "base_url_resource")) {
                                                                                                    string nullable20 = default(string);
                                                                                                    nullable20 = null;
                                                                                                    nullable20 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_resource");
                                                                                                    if (nullable20 != null) {
                                                                                                        result.base_url_resource = nullable20;
                                                                                                    }
                                                                                                }
                                                                                                else {
                                                                                                    if ((unpacked22 == "base_url_image")) {
                                                                                                        string nullable21 = default(string);
                                                                                                        nullable21 = null;
                                                                                                        nullable21 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_image");
                                                                                                        if (nullable21 != null) {
                                                                                                            result.base_url_image = nullable21;
                                                                                                        }
                                                                                                    }
                                                                                                    else {
                                                                                                        if ((unpacked22 == "base_url_apple_review")) {
                                                                                                            string nullable22 = default(string);
                                                                                                            nullable22 = null;
                                                                                                            nullable22 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "System.String base_url_apple_review");
                                                                                                            if (nullable22 != null) {
                                                                                                                result.base_url_apple_review = nullable22;
                                                                                                            }
                                                                                                        }
                                                                                                        else {
                                                                                                            if ((unpacked22 == "apple_review_change_flag")) {
                                                                                                                System.Nullable<int> nullable23 = default(System.Nullable<int>);
                                                                                                                nullable23 = default(System.Nullable<int>);
                                                                                                                nullable23 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Main), "Int32 apple_review_change_flag");
                                                                                                                if (nullable23 != null) {
                                                                                                                    result.apple_review_change_flag = nullable23.Value;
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
    
    /// <summary>
    ///     Represents serializer from/to Comm.Core.Api.Info.Config.Response.Root.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Config_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Config.Response.Root> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Config.Response.Main> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Info_Config_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Info.Config.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Config.Response.Root objectTree) {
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
        
        protected override Comm.Core.Api.Info.Config.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Config.Response.Root result = default(Comm.Core.Api.Info.Config.Response.Root);
            result = new Comm.Core.Api.Info.Config.Response.Root();
            // Array
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int key = default(int);
                key = ((int)(0));
                Comm.Core.Api.Info.Config.Response.Main unpacked0 = default(Comm.Core.Api.Info.Config.Response.Main);
                unpacked0 = null;
                if ((key < itemsCount)) {
                    if (!unpacker.Read()) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader) {
                        unpacked0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable0 = ((MsgPack.Unpacker)(null));
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            unpacked0 = this._serializer1.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if (unpacked0 != null) {
                    result.body = unpacked0;
                }
                key++;
                string unpacked1 = default(string);
                unpacked1 = null;
                if ((key < itemsCount)) {
                    unpacked1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String dialog_message");
                }
                if (unpacked1 != null) {
                    result.dialog_message = unpacked1;
                }
                key++;
                string unpacked2 = default(string);
                unpacked2 = null;
                if ((key < itemsCount)) {
                    unpacked2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String error_message");
                }
                if (unpacked2 != null) {
                    result.error_message = unpacked2;
                }
                key++;
                string unpacked3 = default(string);
                unpacked3 = null;
                if ((key < itemsCount)) {
                    unpacked3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String exception_file");
                }
                if (unpacked3 != null) {
                    result.exception_file = unpacked3;
                }
                key++;
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((key < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "Int32 exception_line");
                }
                if (nullable0 != null) {
                    result.exception_line = nullable0.Value;
                }
                key++;
                string unpacked4 = default(string);
                unpacked4 = null;
                if ((key < itemsCount)) {
                    unpacked4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String execute_date");
                }
                if (unpacked4 != null) {
                    result.execute_date = unpacked4;
                }
                key++;
                string unpacked5 = default(string);
                unpacked5 = null;
                if ((key < itemsCount)) {
                    unpacked5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String reason_phrase");
                }
                if (unpacked5 != null) {
                    result.reason_phrase = unpacked5;
                }
                key++;
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((key < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "Int32 status_code");
                }
                if (nullable1 != null) {
                    result.status_code = nullable1.Value;
                }
                key++;
            }
            else {
                int itemsCount0 = default(int);
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i++) {
                    string unpacked6 = default(string);
                    string unpacked7 = default(string);
                    unpacked7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "MemberName");
                    if ((unpacked7 != null)) {
                        unpacked6 = unpacked7;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacked6 == "status_code")) {
                        System.Nullable<int> nullable2 = default(System.Nullable<int>);
                        nullable2 = default(System.Nullable<int>);
                        nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "Int32 status_code");
                        if (nullable2 != null) {
                            result.status_code = nullable2.Value;
                        }
                    }
                    else {
                        if ((unpacked6 == "reason_phrase")) {
                            string nullable3 = default(string);
                            nullable3 = null;
                            nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String reason_phrase");
                            if (nullable3 != null) {
                                result.reason_phrase = nullable3;
                            }
                        }
                        else {
                            if ((unpacked6 == "execute_date")) {
                                string nullable4 = default(string);
                                nullable4 = null;
                                nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String execute_date");
                                if (nullable4 != null) {
                                    result.execute_date = nullable4;
                                }
                            }
                            else {
                                if ((unpacked6 == "exception_line")) {
                                    System.Nullable<int> nullable5 = default(System.Nullable<int>);
                                    nullable5 = default(System.Nullable<int>);
                                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "Int32 exception_line");
                                    if (nullable5 != null) {
                                        result.exception_line = nullable5.Value;
                                    }
                                }
                                else {
                                    if ((unpacked6 == "exception_file")) {
                                        string nullable6 = default(string);
                                        nullable6 = null;
                                        nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String exception_file");
                                        if (nullable6 != null) {
                                            result.exception_file = nullable6;
                                        }
                                    }
                                    else {
                                        if ((unpacked6 == "error_message")) {
                                            string nullable7 = default(string);
                                            nullable7 = null;
                                            nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String error_message");
                                            if (nullable7 != null) {
                                                result.error_message = nullable7;
                                            }
                                        }
                                        else {
                                            if ((unpacked6 == "dialog_message")) {
                                                string nullable8 = default(string);
                                                nullable8 = null;
                                                nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Config.Response.Root), "System.String dialog_message");
                                                if (nullable8 != null) {
                                                    result.dialog_message = nullable8;
                                                }
                                            }
                                            else {
                                                if ((unpacked6 == "body")) {
                                                    Comm.Core.Api.Info.Config.Response.Main nullable9 = default(Comm.Core.Api.Info.Config.Response.Main);
                                                    nullable9 = null;
                                                    if (!unpacker.Read()) {
                                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader) {
                                                        nullable9 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        MsgPack.Unpacker disposable1 = ((MsgPack.Unpacker)(null));
                                                        disposable1 = unpacker.ReadSubtree();
                                                        try {
                                                            nullable9 = this._serializer1.UnpackFrom(disposable1);
                                                        }
                                                        finally {
                                                            if ((disposable1 != null)) {
                                                                disposable1.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if (nullable9 != null) {
                                                        result.body = nullable9;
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
    
    /// <summary>
    ///     Represents serializer from/to Comm.Core.Api.Info.Event.Response.Main.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Event_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Event.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Event.Response.Master.MasterObject> _serializer2;
        
        public Comm_Core_Api_Info_Event_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.Info.Event.Response.Master.MasterObject>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Info.Event.Response.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "event_revision");
            this._serializer1.PackTo(packer, objectTree.event_revision);
            this._serializer0.PackTo(packer, "master");
            this._serializer2.PackTo(packer, objectTree.master);
        }
        
        protected override Comm.Core.Api.Info.Event.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Event.Response.Main result = default(Comm.Core.Api.Info.Event.Response.Main);
            result = new Comm.Core.Api.Info.Event.Response.Main();
            // Array
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int key = default(int);
                key = ((int)(0));
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                if ((key < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Event.Response.Main), "Int32 event_revision");
                }
                if (nullable0 != null) {
                    result.event_revision = nullable0.Value;
                }
                key++;
                Comm.Core.Api.Info.Event.Response.Master.MasterObject unpacked0 = default(Comm.Core.Api.Info.Event.Response.Master.MasterObject);
                unpacked0 = null;
                if ((key < itemsCount)) {
                    if (!unpacker.Read()) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader) {
                        unpacked0 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable0 = ((MsgPack.Unpacker)(null));
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            unpacked0 = this._serializer2.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if (unpacked0 != null) {
                    result.master = unpacked0;
                }
                key++;
            }
            else {
                int itemsCount0 = default(int);
                itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount0); i++) {
                    string unpacked1 = default(string);
                    string unpacked2 = default(string);
                    unpacked2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Info.Event.Response.Main), "MemberName");
                    if ((unpacked2 != null)) {
                        unpacked1 = unpacked2;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((unpacked1 == "master")) {
                        Comm.Core.Api.Info.Event.Response.Master.MasterObject nullable1 = default(Comm.Core.Api.Info.Event.Response.Master.MasterObject);
                        nullable1 = null;
                        if (!unpacker.Read()) {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader) {
                            nullable1 = this._serializer2.UnpackFrom(unpacker);
                        }
                        else {
                            MsgPack.Unpacker disposable1 = ((MsgPack.Unpacker)(null));
                            disposable1 = unpacker.ReadSubtree();
                            try {
                                nullable1 = this._serializer2.UnpackFrom(disposable1);
                            }
                            finally {
                                if ((disposable1 != null)) {
                                    disposable1.Dispose();
                                }
                            }
                        }
                        if (nullable1 != null) {
                            result.master = nullable1;
                        }
                    }
                    else {
                        if ((unpacked1 == "event_revision")) {
                            System.Nullable<int> nullable2 = default(System.Nullable<int>);
                            nullable2 = default(System.Nullable<int>);
                            nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Info.Event.Response.Main), "Int32 event_revision");
                            if (nullable2 != null) {
                                result.event_revision = nullable2.Value;
                            }
                        }
                        else {
                            unpacker.Skip();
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
