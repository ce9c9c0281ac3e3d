namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_User_UProgram_UProgramObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "clear_flag");
            this._serializer1.PackTo(packer, objectTree.clear_flag);
            this._serializer0.PackTo(packer, "last_program_access_date");
            this._serializer0.PackTo(packer, objectTree.last_program_access_date);
            this._serializer0.PackTo(packer, "new_flag");
            this._serializer1.PackTo(packer, objectTree.new_flag);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject result = default(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject);
            result = new Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                itemsCount = 0;
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 clear_flag");
                }
                if (nullable0.HasValue) {
                    result.clear_flag = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                string nullable1 = default(string);
                nullable1 = null;
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "System.String last_program_access_date");
                }
                if ((nullable1 != null)) {
                    result.last_program_access_date = nullable1;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 new_flag");
                }
                if (nullable2.HasValue) {
                    result.new_flag = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 program_id");
                }
                if (nullable3.HasValue) {
                    result.program_id = nullable3.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int count = 0;
                count = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string name = default(string);
                    name = null;
                    string name0 = default(string);
                    name0 = null;
                    name0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "MemberName");
                    if ((name0 != null)) {
                        name = name0;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "program_id")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = default(System.Nullable<int>);
                        // getting object
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 program_id");
                        if (nullable.HasValue) {
                            result.program_id = nullable.Value;
                        }
                    }
                    else if ((name == "new_flag")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = default(System.Nullable<int>);
                        // getting object
                        nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 new_flag");
                        if (nullable0.HasValue) {
                            result.new_flag = nullable0.Value;
                        }
                    }
                    else if ((name == "last_program_access_date")) {
                        string nullable1 = default(string);
                        nullable1 = null;
                        // getting object
                        nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "System.String last_program_access_date");
                        if ((nullable1 != null)) {
                            result.last_program_access_date = nullable1;
                        }
                    }
                    else if ((name == "clear_flag")) {
                        System.Nullable<int> nullable2 = default(System.Nullable<int>);
                        nullable2 = default(System.Nullable<int>);
                        // getting object
                        nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgram.UProgramObject), "Int32 clear_flag");
                        if (nullable2.HasValue) {
                            result.clear_flag = nullable2.Value;
                        }
                    }
                    else {
                        unpacker.Skip();
                    }
                }
            }
            return result;
        }

        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            return whenFalse;
        }
    }
}
