namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Concrete serializer for Comm.Core.Api.Music.Read.Response.Root.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class Comm_Core_Api_Music_Read_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Music.Read.Response.Root> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<Comm.Core.Api.Music.Read.Response.Main> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Music_Read_Response_RootSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Music.Read.Response.Main>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Music.Read.Response.Root objectTree) {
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
        
        protected override Comm.Core.Api.Music.Read.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Music.Read.Response.Root result = default(Comm.Core.Api.Music.Read.Response.Root);
            result = new Comm.Core.Api.Music.Read.Response.Root();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int unpacking__length = 0;
                unpacking__length = UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Music.Read.Response.Main unpacked_body = default(Comm.Core.Api.Music.Read.Response.Main);
                if ((i < unpacking__length)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        unpacked_body = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subTreeUnpacker = null;
                        subTreeUnpacker = unpacker.ReadSubtree();
                        try {
                            unpacked_body = this._serializer1.UnpackFrom(subTreeUnpacker);
                        }
                        finally {
                            if ((subTreeUnpacker != null)) {
                                subTreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((unpacked_body != null)) {
                    result.body = unpacked_body;
                }
                i = (i + 1);
                string unpacked_dialog_message = default(string);
                if ((i < unpacking__length)) {
                    unpacked_dialog_message = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String dialog_message");
                }
                if ((unpacked_dialog_message != null)) {
                    result.dialog_message = unpacked_dialog_message;
                }
                i = (i + 1);
                string unpacked_error_message = default(string);
                if ((i < unpacking__length)) {
                    unpacked_error_message = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String error_message");
                }
                if ((unpacked_error_message != null)) {
                    result.error_message = unpacked_error_message;
                }
                i = (i + 1);
                string unpacked_exception_file = default(string);
                if ((i < unpacking__length)) {
                    unpacked_exception_file = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String exception_file");
                }
                if ((unpacked_exception_file != null)) {
                    result.exception_file = unpacked_exception_file;
                }
                i = (i + 1);
                System.Nullable<int> unpacked_exception_line = default(System.Nullable<int>);
                unpacked_exception_line = new System.Nullable<int>();
                if ((i < unpacking__length)) {
                    unpacked_exception_line = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "Int32 exception_line");
                }
                if (unpacked_exception_line.HasValue) {
                    result.exception_line = unpacked_exception_line.Value;
                }
                i = (i + 1);
                string unpacked_execute_date = default(string);
                if ((i < unpacking__length)) {
                    unpacked_execute_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String execute_date");
                }
                if ((unpacked_execute_date != null)) {
                    result.execute_date = unpacked_execute_date;
                }
                i = (i + 1);
                string unpacked_reason_phrase = default(string);
                if ((i < unpacking__length)) {
                    unpacked_reason_phrase = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String reason_phrase");
                }
                if ((unpacked_reason_phrase != null)) {
                    result.reason_phrase = unpacked_reason_phrase;
                }
                i = (i + 1);
                System.Nullable<int> unpacked_status_code = default(System.Nullable<int>);
                unpacked_status_code = new System.Nullable<int>();
                if ((i < unpacking__length)) {
                    unpacked_status_code = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "Int32 status_code");
                }
                if (unpacked_status_code.HasValue) {
                    result.status_code = unpacked_status_code.Value;
                }
                i = (i + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string unpacked_memberName = default(string);
                    unpacked_memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "MemberName");
                    if ((unpacked_memberName != null)) {
                        memberName = ((string)(unpacked_memberName));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "status_code")) {
                        System.Nullable<int> unpacked_status_code = default(System.Nullable<int>);
                        unpacked_status_code = new System.Nullable<int>();
                        unpacked_status_code = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "Int32 status_code");
                        if (unpacked_status_code.HasValue) {
                            result.status_code = unpacked_status_code.Value;
                        }
                    }
                    else {
                        if ((memberName == "reason_phrase")) {
                            string unpacked_reason_phrase = default(string);
                            unpacked_reason_phrase = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String reason_phrase");
                            if ((unpacked_reason_phrase != null)) {
                                result.reason_phrase = unpacked_reason_phrase;
                            }
                        }
                        else {
                            if ((memberName == "execute_date")) {
                                string unpacked_execute_date = default(string);
                                unpacked_execute_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String execute_date");
                                if ((unpacked_execute_date != null)) {
                                    result.execute_date = unpacked_execute_date;
                                }
                            }
                            else {
                                if ((memberName == "exception_line")) {
                                    System.Nullable<int> unpacked_exception_line = default(System.Nullable<int>);
                                    unpacked_exception_line = new System.Nullable<int>();
                                    unpacked_exception_line = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "Int32 exception_line");
                                    if (unpacked_exception_line.HasValue) {
                                        result.exception_line = unpacked_exception_line.Value;
                                    }
                                }
                                else {
                                    if ((memberName == "exception_file")) {
                                        string unpacked_exception_file = default(string);
                                        unpacked_exception_file = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String exception_file");
                                        if ((unpacked_exception_file != null)) {
                                            result.exception_file = unpacked_exception_file;
                                        }
                                    }
                                    else {
                                        if ((memberName == "error_message")) {
                                            string unpacked_error_message = default(string);
                                            unpacked_error_message = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String error_message");
                                            if ((unpacked_error_message != null)) {
                                                result.error_message = unpacked_error_message;
                                            }
                                        }
                                        else {
                                            if ((memberName == "dialog_message")) {
                                                string unpacked_dialog_message = default(string);
                                                unpacked_dialog_message = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Music.Read.Response.Root), "System.String dialog_message");
                                                if ((unpacked_dialog_message != null)) {
                                                    result.dialog_message = unpacked_dialog_message;
                                                }
                                            }
                                            else {
                                                if ((memberName == "body")) {
                                                    Comm.Core.Api.Music.Read.Response.Main unpacked_body = default(Comm.Core.Api.Music.Read.Response.Main);
                                                    if ((unpacker.Read() == false)) {
                                                        throw SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader != true) 
                                                                && (unpacker.IsMapHeader != true))) {
                                                        unpacked_body = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        MsgPack.Unpacker subTreeUnpacker = null;
                                                        subTreeUnpacker = unpacker.ReadSubtree();
                                                        try {
                                                            unpacked_body = this._serializer1.UnpackFrom(subTreeUnpacker);
                                                        }
                                                        finally {
                                                            if ((subTreeUnpacker != null)) {
                                                                subTreeUnpacker.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((unpacked_body != null)) {
                                                        result.body = unpacked_body;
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
}
