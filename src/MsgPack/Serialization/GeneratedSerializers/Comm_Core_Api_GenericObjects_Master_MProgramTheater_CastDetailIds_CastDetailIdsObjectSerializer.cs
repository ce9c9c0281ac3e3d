namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProgramTheater_CastDetailIds_CastDetailIdsObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MProgramTheater_CastDetailIds_CastDetailIdsObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "cast_detail_body");
            this._serializer1.PackTo(packer, objectTree.cast_detail_body);
            this._serializer0.PackTo(packer, "cast_detail_title");
            this._serializer1.PackTo(packer, objectTree.cast_detail_title);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject);
            result = new Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject();
            if (unpacker.IsArrayHeader) {
                int i = default(int);
                int num = default(int);
                num = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                nullable = default(System.Nullable<int>);
                if ((i < num)) {
                nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject), "Int32 cast_detail_body");
                }
                if (nullable.HasValue) {
                    result.cast_detail_body = nullable.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject), "Int32 cast_detail_title");
                }
                if (nullable1.HasValue) {
                    result.cast_detail_title = nullable1.Value;
                }
                i = (i + 1);
            }
            else {
                int i0 = default(int);
                i0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (
                ; (i0 > 0); 
                i0 = (i0 - 1)) {
                    string memberName = default(string);
                    string fieldName = default(string);
                    fieldName = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject), "MemberName");
                    if ((fieldName != null)) {
                        memberName = fieldName;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "cast_detail_title")) {
                        System.Nullable<int> nullable2 = default(System.Nullable<int>);
                        nullable2 = default(System.Nullable<int>);
                        nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject), "Int32 cast_detail_title");
                        if (nullable2.HasValue) {
                            result.cast_detail_title = nullable2.Value;
                        }
                    }
                    else {
                        if ((memberName == "cast_detail_body")) {
                            System.Nullable<int> nullable3 = default(System.Nullable<int>);
                            nullable3 = default(System.Nullable<int>);
                            nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramTheater.CastDetailIds.CastDetailIdsObject), "Int32 cast_detail_body");
                            if (nullable3.HasValue) {
                                result.cast_detail_body = nullable3.Value;
                            }
                        }
                        else {
                            unpacker.Skip();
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
