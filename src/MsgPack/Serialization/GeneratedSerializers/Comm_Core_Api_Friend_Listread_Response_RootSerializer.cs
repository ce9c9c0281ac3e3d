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
    public class Comm_Core_Api_Friend_Listread_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Friend.Listread.Response.Root> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Friend_Listread_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Friend.Listread.Response.Root objectTree) {
            packer.PackMapHeader(7);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            this._serializer1.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer1.PackTo(packer, objectTree.status_code);
        }
        
        protected override Comm.Core.Api.Friend.Listread.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Friend.Listread.Response.Root result = default(Comm.Core.Api.Friend.Listread.Response.Root);
            result = new Comm.Core.Api.Friend.Listread.Response.Root();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                string nullable = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String dialog_message");
                }
                if ((nullable != null)) {
                    result.dialog_message = nullable;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable0 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String error_message");
                }
                if ((nullable0 != null)) {
                    result.error_message = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable1 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String exception_file");
                }
                if ((nullable1 != null)) {
                    result.exception_file = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "Int32 exception_line");
                }
                if (nullable2.HasValue) {
                    result.exception_line = nullable2.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable3 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String execute_date");
                }
                if ((nullable3 != null)) {
                    result.execute_date = nullable3;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable4 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String reason_phrase");
                }
                if ((nullable4 != null)) {
                    result.reason_phrase = nullable4;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "Int32 status_code");
                }
                if (nullable5.HasValue) {
                    result.status_code = nullable5.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "error_message")) {
                        string nullable = default(string);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String error_message");
                        if ((nullable != null)) {
                            result.error_message = nullable;
                        }
                    }
                    else {
                        if ((memberName == "exception_line")) {
                            System.Nullable<int> nullable0 = default(System.Nullable<int>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "Int32 exception_line");
                            if (nullable0.HasValue) {
                                result.exception_line = nullable0.Value;
                            }
                        }
                        else {
                            if ((memberName == "exception_file")) {
                                string nullable1 = default(string);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String exception_file");
                                if ((nullable1 != null)) {
                                    result.exception_file = nullable1;
                                }
                            }
                            else {
                                if ((memberName == "dialog_message")) {
                                    string nullable2 = default(string);
                                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String dialog_message");
                                    if ((nullable2 != null)) {
                                        result.dialog_message = nullable2;
                                    }
                                }
                                else {
                                    if ((memberName == "execute_date")) {
                                        string nullable3 = default(string);
                                        nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String execute_date");
                                        if ((nullable3 != null)) {
                                            result.execute_date = nullable3;
                                        }
                                    }
                                    else {
                                        if ((memberName == "reason_phrase")) {
                                            string nullable4 = default(string);
                                            nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "System.String reason_phrase");
                                            if ((nullable4 != null)) {
                                                result.reason_phrase = nullable4;
                                            }
                                        }
                                        else {
                                            if ((memberName == "status_code")) {
                                                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                                                nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Listread.Response.Root), "Int32 status_code");
                                                if (nullable5.HasValue) {
                                                    result.status_code = nullable5.Value;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
