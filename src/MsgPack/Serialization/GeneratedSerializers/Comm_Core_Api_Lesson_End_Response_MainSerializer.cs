namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_End_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.End.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<System.Nullable<long>> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer3;
        private MessagePackSerializer<int> _serializer4;
        public Comm_Core_Api_Lesson_End_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<long>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<int>(schema4);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.End.Response.Main objectTree) {
            packer.PackMapHeader(7);
            this._serializer0.PackTo(packer, "boost_event_player_exp");
            this._serializer1.PackTo(packer, objectTree.boost_event_player_exp);
            this._serializer0.PackTo(packer, "event_point_achievement");
            this._serializer2.PackTo(packer, objectTree.event_point_achievement);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer3.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "lesson_clear");
            this._serializer2.PackTo(packer, objectTree.lesson_clear);
            this._serializer0.PackTo(packer, "lesson_mission_achievement");
            this._serializer2.PackTo(packer, objectTree.lesson_mission_achievement);
            this._serializer0.PackTo(packer, "lesson_mission_all_achievement");
            this._serializer2.PackTo(packer, objectTree.lesson_mission_all_achievement);
            this._serializer0.PackTo(packer, "rank_exp_story_open_flag");
            this._serializer4.PackTo(packer, objectTree.rank_exp_story_open_flag);
        }

        protected override Comm.Core.Api.Lesson.End.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.End.Response.Main result = default(Comm.Core.Api.Lesson.End.Response.Main);
            result = new Comm.Core.Api.Lesson.End.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                long? nullable0 = default(long?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Lesson.End.Response.Main), "System.Nullable`1[System.Int64] boost_event_player_exp");
                }
                if (nullable0.HasValue) {
                    result.boost_event_player_exp = nullable0;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((1 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer2.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.event_point_achievement = nullable1;
                }
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable2 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((2 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer3.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.item_save_info = nullable2;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable3 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((3 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer2.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.lesson_clear = nullable3;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((4 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable4 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        disposable3 = unpacker.ReadSubtree();
                        try {
                            nullable4 = this._serializer2.UnpackFrom(disposable3);
                        }
                        finally {
                            if ((disposable3 != null)) {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable4 != null)) {
                    result.lesson_mission_achievement = nullable4;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable5 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((5 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable5 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                        disposable4 = unpacker.ReadSubtree();
                        try {
                            nullable5 = this._serializer2.UnpackFrom(disposable4);
                        }
                        finally {
                            if ((disposable4 != null)) {
                                disposable4.Dispose();
                            }
                        }
                    }
                }
                if ((nullable5 != null)) {
                    result.lesson_mission_all_achievement = nullable5;
                }
                int? nullable6 = default(int?);
                if ((6 < itemsCount)) {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.End.Response.Main), "Int32 rank_exp_story_open_flag");
                }
                if (nullable6.HasValue) {
                    result.rank_exp_story_open_flag = nullable6.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable7 = default(string);
                    nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.End.Response.Main), "MemberName");
                    if ((nullable7 != null)) {
                        id = nullable7;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "rank_exp_story_open_flag")) {
                        int? nullable8 = default(int?);
                        nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.End.Response.Main), "Int32 rank_exp_story_open_flag");
                        if (nullable8.HasValue) {
                            result.rank_exp_story_open_flag = nullable8.Value;
                        }
                    }
                    else {
                        if ((id == "lesson_mission_all_achievement")) {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable9 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false)) {
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) 
                                        && (unpacker.IsMapHeader == false))) {
                                nullable9 = this._serializer2.UnpackFrom(unpacker);
                            }
                            else {
                                global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                                disposable5 = unpacker.ReadSubtree();
                                try {
                                    nullable9 = this._serializer2.UnpackFrom(disposable5);
                                }
                                finally {
                                    if ((disposable5 != null)) {
                                        disposable5.Dispose();
                                    }
                                }
                            }
                            if ((nullable9 != null)) {
                                result.lesson_mission_all_achievement = nullable9;
                            }
                        }
                        else {
                            if ((id == "lesson_mission_achievement")) {
                                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable10 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable10 = this._serializer2.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                                    disposable6 = unpacker.ReadSubtree();
                                    try {
                                        nullable10 = this._serializer2.UnpackFrom(disposable6);
                                    }
                                    finally {
                                        if ((disposable6 != null)) {
                                            disposable6.Dispose();
                                        }
                                    }
                                }
                                if ((nullable10 != null)) {
                                    result.lesson_mission_achievement = nullable10;
                                }
                            }
                            else {
                                if ((id == "lesson_clear")) {
                                    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable11 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                    if ((unpacker.Read() == false)) {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) 
                                                && (unpacker.IsMapHeader == false))) {
                                        nullable11 = this._serializer2.UnpackFrom(unpacker);
                                    }
                                    else {
                                        global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                                        disposable7 = unpacker.ReadSubtree();
                                        try {
                                            nullable11 = this._serializer2.UnpackFrom(disposable7);
                                        }
                                        finally {
                                            if ((disposable7 != null)) {
                                                disposable7.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable11 != null)) {
                                        result.lesson_clear = nullable11;
                                    }
                                }
                                else {
                                    if ((id == "item_save_info")) {
                                        Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable12 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                        if ((unpacker.Read() == false)) {
                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                        }
                                        if (((unpacker.IsArrayHeader == false) 
                                                    && (unpacker.IsMapHeader == false))) {
                                            nullable12 = this._serializer3.UnpackFrom(unpacker);
                                        }
                                        else {
                                            global::MsgPack.Unpacker disposable8 = default(global::MsgPack.Unpacker);
                                            disposable8 = unpacker.ReadSubtree();
                                            try {
                                                nullable12 = this._serializer3.UnpackFrom(disposable8);
                                            }
                                            finally {
                                                if ((disposable8 != null)) {
                                                    disposable8.Dispose();
                                                }
                                            }
                                        }
                                        if ((nullable12 != null)) {
                                            result.item_save_info = nullable12;
                                        }
                                    }
                                    else {
                                        if ((id == "event_point_achievement")) {
                                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable13 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                            if ((unpacker.Read() == false)) {
                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader == false) 
                                                        && (unpacker.IsMapHeader == false))) {
                                                nullable13 = this._serializer2.UnpackFrom(unpacker);
                                            }
                                            else {
                                                global::MsgPack.Unpacker disposable9 = default(global::MsgPack.Unpacker);
                                                disposable9 = unpacker.ReadSubtree();
                                                try {
                                                    nullable13 = this._serializer2.UnpackFrom(disposable9);
                                                }
                                                finally {
                                                    if ((disposable9 != null)) {
                                                        disposable9.Dispose();
                                                    }
                                                }
                                            }
                                            if ((nullable13 != null)) {
                                                result.event_point_achievement = nullable13;
                                            }
                                        }
                                        else {
                                            if ((id == "boost_event_player_exp")) {
                                                long? nullable14 = default(long?);
                                                nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Lesson.End.Response.Main), "System.Nullable`1[System.Int64] boost_event_player_exp");
                                                if (nullable14.HasValue) {
                                                    result.boost_event_player_exp = nullable14;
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
            return result;
        }
        
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
