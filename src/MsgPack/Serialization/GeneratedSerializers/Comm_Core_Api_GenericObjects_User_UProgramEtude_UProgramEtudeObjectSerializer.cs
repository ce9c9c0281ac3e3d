namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        private MessagePackSerializer<uint> _serializer2;
        
        public Comm_Core_Api_GenericObjects_User_UProgramEtude_UProgramEtudeObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "attr_type");
            this._serializer1.PackTo(packer, objectTree.attr_type);
            this._serializer0.PackTo(packer, "etude_id");
            this._serializer1.PackTo(packer, objectTree.etude_id);
            this._serializer0.PackTo(packer, "etude_level");
            this._serializer1.PackTo(packer, objectTree.etude_level);
            this._serializer0.PackTo(packer, "etude_limited_date");
            this._serializer0.PackTo(packer, objectTree.etude_limited_date);
            this._serializer0.PackTo(packer, "gauge_max_point");
            this._serializer2.PackTo(packer, objectTree.gauge_max_point);
            this._serializer0.PackTo(packer, "need_clear_point");
            this._serializer2.PackTo(packer, objectTree.need_clear_point);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
            this._serializer0.PackTo(packer, "showing_flag");
            this._serializer1.PackTo(packer, objectTree.showing_flag);
        }
        
        protected override Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject result = default(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject);
            result = new Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                itemsCount = 0;
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = default(System.Nullable<int>);
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 attr_type");
                }
                if (nullable0.HasValue) {
                    result.attr_type = nullable0.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 etude_id");
                }
                if (nullable1.HasValue) {
                    result.etude_id = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 etude_level");
                }
                if (nullable2.HasValue) {
                    result.etude_level = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                string nullable3 = default(string);
                nullable3 = null;
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "System.String etude_limited_date");
                }
                if ((nullable3 != null)) {
                    result.etude_limited_date = nullable3;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<uint> nullable4 = default(System.Nullable<uint>);
                nullable4 = default(System.Nullable<uint>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "UInt32 gauge_max_point");
                }
                if (nullable4.HasValue) {
                    result.gauge_max_point = nullable4.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<uint> nullable5 = default(System.Nullable<uint>);
                nullable5 = default(System.Nullable<uint>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "UInt32 need_clear_point");
                }
                if (nullable5.HasValue) {
                    result.need_clear_point = nullable5.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 program_id");
                }
                if (nullable6.HasValue) {
                    result.program_id = nullable6.Value;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    // getting object
                    nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 showing_flag");
                }
                if (nullable7.HasValue) {
                    result.showing_flag = nullable7.Value;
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
                    name0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "MemberName");
                    if ((name0 != null)) {
                        name = name0;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((name == "showing_flag")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = default(System.Nullable<int>);
                        // getting object
                        nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 showing_flag");
                        if (nullable0.HasValue) {
                            result.showing_flag = nullable0.Value;
                        }
                    }
                    else if ((name == "program_id")) {
                        System.Nullable<int> nullable1 = default(System.Nullable<int>);
                        nullable1 = default(System.Nullable<int>);
                        // getting object
                        nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 program_id");
                        if (nullable1.HasValue) {
                            result.program_id = nullable1.Value;
                        }
                    }
                    else if ((name == "need_clear_point")) {
                        System.Nullable<uint> nullable2 = default(System.Nullable<uint>);
                        nullable2 = default(System.Nullable<uint>);
                        // getting object
                        nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "UInt32 need_clear_point");
                        if (nullable2.HasValue) {
                            result.need_clear_point = nullable2.Value;
                        }
                    }
                    else if ((name == "gauge_max_point")) {
                        System.Nullable<uint> nullable3 = default(System.Nullable<uint>);
                        nullable3 = default(System.Nullable<uint>);
                        // getting object
                        nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "UInt32 gauge_max_point");
                        if (nullable3.HasValue) {
                            result.gauge_max_point = nullable3.Value;
                        }
                    }
                    else if ((name == "etude_limited_date")) {
                        string nullable4 = default(string);
                        nullable4 = null;
                        // getting object
                        nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "System.String etude_limited_date");
                        if ((nullable4 != null)) {
                            result.etude_limited_date = nullable4;
                        }
                    }
                    else if ((name == "etude_level")) {
                        System.Nullable<int> nullable5 = default(System.Nullable<int>);
                        nullable5 = default(System.Nullable<int>);
                        // getting object
                        nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 etude_level");
                        if (nullable5.HasValue) {
                            result.etude_level = nullable5.Value;
                        }
                    }
                    else if ((name == "etude_id")) {
                        System.Nullable<int> nullable6 = default(System.Nullable<int>);
                        nullable6 = default(System.Nullable<int>);
                        // getting object
                        nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 etude_id");
                        if (nullable6.HasValue) {
                            result.etude_id = nullable6.Value;
                        }
                    }
                    else if ((name == "attr_type")) {
                        System.Nullable<int> nullable7 = default(System.Nullable<int>);
                        nullable7 = default(System.Nullable<int>);
                        // getting object
                        nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProgramEtude.UProgramEtudeObject), "Int32 attr_type");
                        if (nullable7.HasValue) {
                            result.attr_type = nullable7.Value;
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
