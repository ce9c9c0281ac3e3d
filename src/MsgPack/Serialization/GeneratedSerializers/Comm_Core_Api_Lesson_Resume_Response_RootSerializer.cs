namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Resume_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.Root> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<Comm.Core.Api.Lesson.Resume.Response.Main> _serializer1;
        private MessagePackSerializer<int> _serializer2;
        public Comm_Core_Api_Lesson_Resume_Response_RootSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Lesson.Resume.Response.Main>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Lesson.Resume.Response.Root objectTree) {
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

        protected override Comm.Core.Api.Lesson.Resume.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Lesson.Resume.Response.Root result = default(Comm.Core.Api.Lesson.Resume.Response.Root);
            result = new Comm.Core.Api.Lesson.Resume.Response.Root();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Lesson.Resume.Response.Main nullable0 = default(Comm.Core.Api.Lesson.Resume.Response.Main);
                if ((0 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable0 = this._serializer1.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable0 != null)) {
                    result.body = nullable0;
                }
                string nullable1 = default(string);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String dialog_message");
                }
                if ((nullable1 != null)) {
                    result.dialog_message = nullable1;
                }
                string nullable2 = default(string);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String error_message");
                }
                if ((nullable2 != null)) {
                    result.error_message = nullable2;
                }
                string nullable3 = default(string);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String exception_file");
                }
                if ((nullable3 != null)) {
                    result.exception_file = nullable3;
                }
                int? nullable4 = default(int?);
                if ((4 < itemsCount)) {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "Int32 exception_line");
                }
                if (nullable4.HasValue) {
                    result.exception_line = nullable4.Value;
                }
                string nullable5 = default(string);
                if ((5 < itemsCount)) {
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String execute_date");
                }
                if ((nullable5 != null)) {
                    result.execute_date = nullable5;
                }
                string nullable6 = default(string);
                if ((6 < itemsCount)) {
                    nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String reason_phrase");
                }
                if ((nullable6 != null)) {
                    result.reason_phrase = nullable6;
                }
                int? nullable7 = default(int?);
                if ((7 < itemsCount)) {
                    nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "Int32 status_code");
                }
                if (nullable7.HasValue) {
                    result.status_code = nullable7.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable8 = default(string);
                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "MemberName");
                    if ((nullable8 != null)) {
                        id = nullable8;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "status_code")) {
                        int? nullable9 = default(int?);
                        nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "Int32 status_code");
                        if (nullable9.HasValue) {
                            result.status_code = nullable9.Value;
                        }
                    }
                    else {
                        if ((id == "reason_phrase")) {
                            string nullable10 = default(string);
                            nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String reason_phrase");
                            if ((nullable10 != null)) {
                                result.reason_phrase = nullable10;
                            }
                        }
                        else {
                            if ((id == "execute_date")) {
                                string nullable11 = default(string);
                                nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String execute_date");
                                if ((nullable11 != null)) {
                                    result.execute_date = nullable11;
                                }
                            }
                            else {
                                if ((id == "exception_line")) {
                                    int? nullable12 = default(int?);
                                    nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "Int32 exception_line");
                                    if (nullable12.HasValue) {
                                        result.exception_line = nullable12.Value;
                                    }
                                }
                                else {
                                    if ((id == "exception_file")) {
                                        string nullable13 = default(string);
                                        nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String exception_file");
                                        if ((nullable13 != null)) {
                                            result.exception_file = nullable13;
                                        }
                                    }
                                    else {
                                        if ((id == "error_message")) {
                                            string nullable14 = default(string);
                                            nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String error_message");
                                            if ((nullable14 != null)) {
                                                result.error_message = nullable14;
                                            }
                                        }
                                        else {
                                            if ((id == "dialog_message")) {
                                                string nullable15 = default(string);
                                                nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Lesson.Resume.Response.Root), "System.String dialog_message");
                                                if ((nullable15 != null)) {
                                                    result.dialog_message = nullable15;
                                                }
                                            }
                                            else {
                                                if ((id == "body")) {
                                                    Comm.Core.Api.Lesson.Resume.Response.Main nullable16 = default(Comm.Core.Api.Lesson.Resume.Response.Main);
                                                    if ((unpacker.Read() == false)) {
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader == false) 
                                                                && (unpacker.IsMapHeader == false))) {
                                                        nullable16 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                                                        disposable1 = unpacker.ReadSubtree();
                                                        try {
                                                            nullable16 = this._serializer1.UnpackFrom(disposable1);
                                                        }
                                                        finally {
                                                            if ((disposable1 != null)) {
                                                                disposable1.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((nullable16 != null)) {
                                                        result.body = nullable16;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
