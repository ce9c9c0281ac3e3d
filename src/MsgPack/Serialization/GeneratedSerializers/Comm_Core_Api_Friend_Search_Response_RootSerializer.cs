namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Internal implementation class of <see cref="T:MsgPack.Serialization.MessagePackSerializer`1"/>.
    /// </summary>
    /// <remarks>
    /// Do not use this type directly.
    /// This type and members are intended to be used by auto generated code.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Search_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Friend.Search.Response.Root> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Friend.Search.Response.Main> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Friend_Search_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Friend.Search.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Friend.Search.Response.Root objectTree) {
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
        
        protected override Comm.Core.Api.Friend.Search.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Friend.Search.Response.Root result = default(Comm.Core.Api.Friend.Search.Response.Root);
            result = new Comm.Core.Api.Friend.Search.Response.Root();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Friend.Search.Response.Main nullable = default(Comm.Core.Api.Friend.Search.Response.Main);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable != null)) {
                    result.body = nullable;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable0 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String dialog_message");
                }
                if ((nullable0 != null)) {
                    result.dialog_message = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable1 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String error_message");
                }
                if ((nullable1 != null)) {
                    result.error_message = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable2 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String exception_file");
                }
                if ((nullable2 != null)) {
                    result.exception_file = nullable2;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "Int32 exception_line");
                }
                if (nullable3.HasValue) {
                    result.exception_line = nullable3.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable4 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String execute_date");
                }
                if ((nullable4 != null)) {
                    result.execute_date = nullable4;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable5 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String reason_phrase");
                }
                if ((nullable5 != null)) {
                    result.reason_phrase = nullable5;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "Int32 status_code");
                }
                if (nullable6.HasValue) {
                    result.status_code = nullable6.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "body")) {
                        Comm.Core.Api.Friend.Search.Response.Main nullable = default(Comm.Core.Api.Friend.Search.Response.Main);
                        if ((unpacker.Read() == false)) {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                            nullable = this._serializer1.UnpackFrom(unpacker);
                        }
                        else {
                            MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                            subtreeUnpacker0 = unpacker.ReadSubtree();
                            try {
                                nullable = this._serializer1.UnpackFrom(subtreeUnpacker0);
                            }
                            finally {
                                if ((subtreeUnpacker0 != null)) {
                                    subtreeUnpacker0.Dispose();
                                }
                            }
                        }
                        if ((nullable != null)) {
                            result.body = nullable;
                        }
                    }
                    else {
                        if ((memberName == "error_message")) {
                            string nullable0 = default(string);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String error_message");
                            if ((nullable0 != null)) {
                                result.error_message = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "exception_line")) {
                                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "Int32 exception_line");
                                if (nullable1.HasValue) {
                                    result.exception_line = nullable1.Value;
                                }
                            }
                            else {
                                if ((memberName == "exception_file")) {
                                    string nullable2 = default(string);
                                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String exception_file");
                                    if ((nullable2 != null)) {
                                        result.exception_file = nullable2;
                                    }
                                }
                                else {
                                    if ((memberName == "dialog_message")) {
                                        string nullable3 = default(string);
                                        nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String dialog_message");
                                        if ((nullable3 != null)) {
                                            result.dialog_message = nullable3;
                                        }
                                    }
                                    else {
                                        if ((memberName == "execute_date")) {
                                            string nullable4 = default(string);
                                            nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String execute_date");
                                            if ((nullable4 != null)) {
                                                result.execute_date = nullable4;
                                            }
                                        }
                                        else {
                                            if ((memberName == "reason_phrase")) {
                                                string nullable5 = default(string);
                                                nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "System.String reason_phrase");
                                                if ((nullable5 != null)) {
                                                    result.reason_phrase = nullable5;
                                                }
                                            }
                                            else {
                                                if ((memberName == "status_code")) {
                                                    System.Nullable<int> nullable6 = default(System.Nullable<int>);
                                                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Search.Response.Root), "Int32 status_code");
                                                    if (nullable6.HasValue) {
                                                        result.status_code = nullable6.Value;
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
