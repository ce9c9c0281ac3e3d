namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Step_Response_Intimacy_IntimacyObjectSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        public Comm_Core_Api_Lesson_Step_Response_Intimacy_IntimacyObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject objectTree) {
            packer.PackMapHeader(5);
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
        }

        protected override Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject result = default(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject);
            result = new Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_1");
                }
                if (nullable0.HasValue) {
                    result.card_no_1 = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_2");
                }
                if (nullable1.HasValue) {
                    result.card_no_2 = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_3");
                }
                if (nullable2.HasValue) {
                    result.card_no_3 = nullable2.Value;
                }
                int? nullable3 = default(int?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_4");
                }
                if (nullable3.HasValue) {
                    result.card_no_4 = nullable3.Value;
                }
                int? nullable4 = default(int?);
                if ((4 < itemsCount)) {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_5");
                }
                if (nullable4.HasValue) {
                    result.card_no_5 = nullable4.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable5 = default(string);
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "MemberName");
                    if ((nullable5 != null)) {
                        id = nullable5;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "card_no_5")) {
                        int? nullable6 = default(int?);
                        nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_5");
                        if (nullable6.HasValue) {
                            result.card_no_5 = nullable6.Value;
                        }
                    }
                    else {
                        if ((id == "card_no_4")) {
                            int? nullable7 = default(int?);
                            nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_4");
                            if (nullable7.HasValue) {
                                result.card_no_4 = nullable7.Value;
                            }
                        }
                        else {
                            if ((id == "card_no_3")) {
                                int? nullable8 = default(int?);
                                nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_3");
                                if (nullable8.HasValue) {
                                    result.card_no_3 = nullable8.Value;
                                }
                            }
                            else {
                                if ((id == "card_no_2")) {
                                    int? nullable9 = default(int?);
                                    nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_2");
                                    if (nullable9.HasValue) {
                                        result.card_no_2 = nullable9.Value;
                                    }
                                }
                                else {
                                    if ((id == "card_no_1")) {
                                        int? nullable10 = default(int?);
                                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Step.Response.Intimacy.IntimacyObject), "Int32 card_no_1");
                                        if (nullable10.HasValue) {
                                            result.card_no_1 = nullable10.Value;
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
