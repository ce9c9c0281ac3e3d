namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Deck_Lesson_Request_DeckLesson_DeckLessonObjectSerializer : MessagePackSerializer<Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<System.Nullable<long>> _serializer1;
        private MessagePackSerializer<int> _serializer2;
        public Comm_Core_Api_Deck_Lesson_Request_DeckLesson_DeckLessonObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<long>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject objectTree) {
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

        protected override Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject result = default(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject);
            result = new Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                long? nullable0 = default(long?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_1");
                }
                if (nullable0.HasValue) {
                    result.card_no_1 = nullable0;
                }
                long? nullable1 = default(long?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_2");
                }
                if (nullable1.HasValue) {
                    result.card_no_2 = nullable1;
                }
                long? nullable2 = default(long?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_3");
                }
                if (nullable2.HasValue) {
                    result.card_no_3 = nullable2;
                }
                long? nullable3 = default(long?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_4");
                }
                if (nullable3.HasValue) {
                    result.card_no_4 = nullable3;
                }
                long? nullable4 = default(long?);
                if ((4 < itemsCount)) {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_5");
                }
                if (nullable4.HasValue) {
                    result.card_no_5 = nullable4;
                }
                int? nullable5 = default(int?);
                if ((5 < itemsCount)) {
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "Int32 deck_no");
                }
                if (nullable5.HasValue) {
                    result.deck_no = nullable5.Value;
                }
                int? nullable6 = default(int?);
                if ((6 < itemsCount)) {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "Int32 main_deck_flag");
                }
                if (nullable6.HasValue) {
                    result.main_deck_flag = nullable6.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable7 = default(string);
                    nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "MemberName");
                    if ((nullable7 != null)) {
                        id = nullable7;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "main_deck_flag")) {
                        int? nullable8 = default(int?);
                        nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "Int32 main_deck_flag");
                        if (nullable8.HasValue) {
                            result.main_deck_flag = nullable8.Value;
                        }
                    }
                    else {
                        if ((id == "deck_no")) {
                            int? nullable9 = default(int?);
                            nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "Int32 deck_no");
                            if (nullable9.HasValue) {
                                result.deck_no = nullable9.Value;
                            }
                        }
                        else {
                            if ((id == "card_no_5")) {
                                long? nullable10 = default(long?);
                                nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_5");
                                if (nullable10.HasValue) {
                                    result.card_no_5 = nullable10;
                                }
                            }
                            else {
                                if ((id == "card_no_4")) {
                                    long? nullable11 = default(long?);
                                    nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_4");
                                    if (nullable11.HasValue) {
                                        result.card_no_4 = nullable11;
                                    }
                                }
                                else {
                                    if ((id == "card_no_3")) {
                                        long? nullable12 = default(long?);
                                        nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_3");
                                        if (nullable12.HasValue) {
                                            result.card_no_3 = nullable12;
                                        }
                                    }
                                    else {
                                        if ((id == "card_no_2")) {
                                            long? nullable13 = default(long?);
                                            nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_2");
                                            if (nullable13.HasValue) {
                                                result.card_no_2 = nullable13;
                                            }
                                        }
                                        else {
                                            if ((id == "card_no_1")) {
                                                long? nullable14 = default(long?);
                                                nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Deck.Lesson.Request.DeckLesson.DeckLessonObject), "System.Nullable`1[System.Int64] card_no_1");
                                                if (nullable14.HasValue) {
                                                    result.card_no_1 = nullable14;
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
