namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProgramLessonSpot_PartnerIds_PartnerIdsObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MProgramLessonSpot_PartnerIds_PartnerIdsObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "position_no");
            this._serializer1.PackTo(packer, objectTree.position_no);
            this._serializer0.PackTo(packer, "post_filename");
            this._serializer2.PackTo(packer, objectTree.post_filename);
            this._serializer0.PackTo(packer, "pre_filename");
            this._serializer2.PackTo(packer, objectTree.pre_filename);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject);
            result = new Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject();
            if (unpacker.IsArrayHeader) {
                int i = default(int);
                int num = default(int);
                num = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                nullable = default(System.Nullable<int>);
                if ((i < num)) {
                nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "System.Nullable`1[System.Int32] position_no");
                }
                if (nullable.HasValue) {
                    result.position_no = nullable;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "Int32 post_filename");
                }
                if (nullable1.HasValue) {
                    result.post_filename = nullable1.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "Int32 pre_filename");
                }
                if (nullable2.HasValue) {
                    result.pre_filename = nullable2.Value;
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
                    fieldName = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "MemberName");
                    if ((fieldName != null)) {
                        memberName = fieldName;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "pre_filename")) {
                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                        nullable3 = default(System.Nullable<int>);
                        nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "Int32 pre_filename");
                        if (nullable3.HasValue) {
                            result.pre_filename = nullable3.Value;
                        }
                    }
                    else {
                        if ((memberName == "post_filename")) {
                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                            nullable4 = default(System.Nullable<int>);
                            nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "Int32 post_filename");
                            if (nullable4.HasValue) {
                                result.post_filename = nullable4.Value;
                            }
                        }
                        else {
                            if ((memberName == "position_no")) {
                                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                                nullable5 = default(System.Nullable<int>);
                                nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramLessonSpot.PartnerIds.PartnerIdsObject), "System.Nullable`1[System.Int32] position_no");
                                if (nullable5.HasValue) {
                                    result.position_no = nullable5;
                                }
                            }
                            else {
                                unpacker.Skip();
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
