namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Resume_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject> _serializer4;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject> _serializer5;
        public Comm_Core_Api_Lesson_Resume_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject>(schema4);
            PolymorphismSchema schema5 = default(PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject>(schema5);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Resume.Response.Main objectTree) {
            packer.PackMapHeader(13);
            this._serializer0.PackTo(packer, "drop_card_count");
            this._serializer1.PackTo(packer, objectTree.drop_card_count);
            this._serializer0.PackTo(packer, "drop_item_count");
            this._serializer1.PackTo(packer, objectTree.drop_item_count);
            this._serializer0.PackTo(packer, "hash");
            this._serializer0.PackTo(packer, objectTree.hash);
            this._serializer0.PackTo(packer, "intimacy");
            this._serializer2.PackTo(packer, objectTree.intimacy);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer3.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "learning");
            this._serializer1.PackTo(packer, objectTree.learning);
            this._serializer0.PackTo(packer, "lesson_adv_event_info");
            this._serializer4.PackTo(packer, objectTree.lesson_adv_event_info);
            this._serializer0.PackTo(packer, "lesson_adv_flag");
            this._serializer1.PackTo(packer, objectTree.lesson_adv_flag);
            this._serializer0.PackTo(packer, "next_lesson_count");
            this._serializer1.PackTo(packer, objectTree.next_lesson_count);
            this._serializer0.PackTo(packer, "remaining_actorshigh");
            this._serializer1.PackTo(packer, objectTree.remaining_actorshigh);
            this._serializer0.PackTo(packer, "special_lesson_adv_event_info");
            this._serializer5.PackTo(packer, objectTree.special_lesson_adv_event_info);
            this._serializer0.PackTo(packer, "special_lesson_adv_flag");
            this._serializer1.PackTo(packer, objectTree.special_lesson_adv_flag);
            this._serializer0.PackTo(packer, "tension");
            this._serializer1.PackTo(packer, objectTree.tension);
        }

        protected override Comm.Core.Api.Lesson.Resume.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Resume.Response.Main result = default(Comm.Core.Api.Lesson.Resume.Response.Main);
            result = new Comm.Core.Api.Lesson.Resume.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 drop_card_count");
                }
                if (nullable0.HasValue) {
                    result.drop_card_count = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 drop_item_count");
                }
                if (nullable1.HasValue) {
                    result.drop_item_count = nullable1.Value;
                }
                string nullable2 = default(string);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "System.String hash");
                }
                if ((nullable2 != null)) {
                    result.hash = nullable2;
                }
                Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject nullable3 = default(Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject);
                if ((3 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer2.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.intimacy = nullable3;
                }
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((4 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable4 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable4 = this._serializer3.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable4 != null)) {
                    result.item_save_info = nullable4;
                }
                int? nullable5 = default(int?);
                if ((5 < itemsCount)) {
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 learning");
                }
                if (nullable5.HasValue) {
                    result.learning = nullable5.Value;
                }
                Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject nullable6 = default(Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                if ((6 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable6 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            nullable6 = this._serializer4.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((nullable6 != null)) {
                    result.lesson_adv_event_info = nullable6;
                }
                int? nullable7 = default(int?);
                if ((7 < itemsCount)) {
                    nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 lesson_adv_flag");
                }
                if (nullable7.HasValue) {
                    result.lesson_adv_flag = nullable7.Value;
                }
                int? nullable8 = default(int?);
                if ((8 < itemsCount)) {
                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 next_lesson_count");
                }
                if (nullable8.HasValue) {
                    result.next_lesson_count = nullable8.Value;
                }
                int? nullable9 = default(int?);
                if ((9 < itemsCount)) {
                    nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 remaining_actorshigh");
                }
                if (nullable9.HasValue) {
                    result.remaining_actorshigh = nullable9.Value;
                }
                Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject nullable10 = default(Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                if ((10 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(10);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable10 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        disposable3 = unpacker.ReadSubtree();
                        try {
                            nullable10 = this._serializer5.UnpackFrom(disposable3);
                        }
                        finally {
                            if ((disposable3 != null)) {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable10 != null)) {
                    result.special_lesson_adv_event_info = nullable10;
                }
                int? nullable11 = default(int?);
                if ((11 < itemsCount)) {
                    nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 special_lesson_adv_flag");
                }
                if (nullable11.HasValue) {
                    result.special_lesson_adv_flag = nullable11.Value;
                }
                int? nullable12 = default(int?);
                if ((12 < itemsCount)) {
                    nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 tension");
                }
                if (nullable12.HasValue) {
                    result.tension = nullable12.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable13 = default(string);
                    nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "MemberName");
                    if ((nullable13 != null)) {
                        id = nullable13;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "tension")) {
                        int? nullable14 = default(int?);
                        nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 tension");
                        if (nullable14.HasValue) {
                            result.tension = nullable14.Value;
                        }
                    }
                    else {
                        if ((id == "special_lesson_adv_flag")) {
                            int? nullable15 = default(int?);
                            nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 special_lesson_adv_flag");
                            if (nullable15.HasValue) {
                                result.special_lesson_adv_flag = nullable15.Value;
                            }
                        }
                        else {
                            if ((id == "special_lesson_adv_event_info")) {
                                Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject nullable16 = default(Comm.Core.Api.Lesson.Resume.Response.SpecialLessonAdvEventInfo.SpecialLessonAdvEventInfoObject);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable16 = this._serializer5.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                                    disposable4 = unpacker.ReadSubtree();
                                    try {
                                        nullable16 = this._serializer5.UnpackFrom(disposable4);
                                    }
                                    finally {
                                        if ((disposable4 != null)) {
                                            disposable4.Dispose();
                                        }
                                    }
                                }
                                if ((nullable16 != null)) {
                                    result.special_lesson_adv_event_info = nullable16;
                                }
                            }
                            else {
                                if ((id == "remaining_actorshigh")) {
                                    int? nullable17 = default(int?);
                                    nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 remaining_actorshigh");
                                    if (nullable17.HasValue) {
                                        result.remaining_actorshigh = nullable17.Value;
                                    }
                                }
                                else {
                                    if ((id == "next_lesson_count")) {
                                        int? nullable18 = default(int?);
                                        nullable18 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 next_lesson_count");
                                        if (nullable18.HasValue) {
                                            result.next_lesson_count = nullable18.Value;
                                        }
                                    }
                                    else {
                                        if ((id == "lesson_adv_flag")) {
                                            int? nullable19 = default(int?);
                                            nullable19 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 lesson_adv_flag");
                                            if (nullable19.HasValue) {
                                                result.lesson_adv_flag = nullable19.Value;
                                            }
                                        }
                                        else {
                                            if ((id == "lesson_adv_event_info")) {
                                                Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject nullable20 = default(Comm.Core.Api.Lesson.Resume.Response.LessonAdvEventInfo.LessonAdvEventInfoObject);
                                                if ((unpacker.Read() == false)) {
                                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                }
                                                if (((unpacker.IsArrayHeader == false) 
                                                            && (unpacker.IsMapHeader == false))) {
                                                    nullable20 = this._serializer4.UnpackFrom(unpacker);
                                                }
                                                else {
                                                    global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                                                    disposable5 = unpacker.ReadSubtree();
                                                    try {
                                                        nullable20 = this._serializer4.UnpackFrom(disposable5);
                                                    }
                                                    finally {
                                                        if ((disposable5 != null)) {
                                                            disposable5.Dispose();
                                                        }
                                                    }
                                                }
                                                if ((nullable20 != null)) {
                                                    result.lesson_adv_event_info = nullable20;
                                                }
                                            }
                                            else {
                                                if ((id == "learning")) {
                                                    int? nullable21 = default(int?);
                                                    nullable21 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 learning");
                                                    if (nullable21.HasValue) {
                                                        result.learning = nullable21.Value;
                                                    }
                                                }
                                                else {
                                                    if ((id == "item_save_info")) {
                                                        Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable22 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                                        if ((unpacker.Read() == false)) {
                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                        }
                                                        if (((unpacker.IsArrayHeader == false) 
                                                                    && (unpacker.IsMapHeader == false))) {
                                                            nullable22 = this._serializer3.UnpackFrom(unpacker);
                                                        }
                                                        else {
                                                            global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                                                            disposable6 = unpacker.ReadSubtree();
                                                            try {
                                                                nullable22 = this._serializer3.UnpackFrom(disposable6);
                                                            }
                                                            finally {
                                                                if ((disposable6 != null)) {
                                                                    disposable6.Dispose();
                                                                }
                                                            }
                                                        }
                                                        if ((nullable22 != null)) {
                                                            result.item_save_info = nullable22;
                                                        }
                                                    }
                                                    else {
                                                        if ((id == "intimacy")) {
                                                            Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject nullable23 = default(Comm.Core.Api.Lesson.Resume.Response.Intimacy.IntimacyObject);
                                                            if ((unpacker.Read() == false)) {
                                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                            }
                                                            if (((unpacker.IsArrayHeader == false) 
                                                                        && (unpacker.IsMapHeader == false))) {
                                                                nullable23 = this._serializer2.UnpackFrom(unpacker);
                                                            }
                                                            else {
                                                                global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                                                                disposable7 = unpacker.ReadSubtree();
                                                                try {
                                                                    nullable23 = this._serializer2.UnpackFrom(disposable7);
                                                                }
                                                                finally {
                                                                    if ((disposable7 != null)) {
                                                                        disposable7.Dispose();
                                                                    }
                                                                }
                                                            }
                                                            if ((nullable23 != null)) {
                                                                result.intimacy = nullable23;
                                                            }
                                                        }
                                                        else {
                                                            if ((id == "hash")) {
                                                                string nullable24 = default(string);
                                                                nullable24 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "System.String hash");
                                                                if ((nullable24 != null)) {
                                                                    result.hash = nullable24;
                                                                }
                                                            }
                                                            else {
                                                                if ((id == "drop_item_count")) {
                                                                    int? nullable25 = default(int?);
                                                                    nullable25 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 drop_item_count");
                                                                    if (nullable25.HasValue) {
                                                                        result.drop_item_count = nullable25.Value;
                                                                    }
                                                                }
                                                                else {
                                                                    if ((id == "drop_card_count")) {
                                                                        int? nullable26 = default(int?);
                                                                        nullable26 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Main), "Int32 drop_card_count");
                                                                        if (nullable26.HasValue) {
                                                                            result.drop_card_count = nullable26.Value;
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
