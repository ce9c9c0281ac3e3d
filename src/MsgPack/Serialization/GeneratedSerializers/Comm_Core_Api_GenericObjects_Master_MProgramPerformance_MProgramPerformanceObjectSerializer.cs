namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MProgramPerformance_MProgramPerformanceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MProgramPerformance_MProgramPerformanceObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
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
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "add_performance_level");
            this._serializer1.PackTo(packer, objectTree.add_performance_level);
            this._serializer0.PackTo(packer, "card_id");
            this._serializer2.PackTo(packer, objectTree.card_id);
            this._serializer0.PackTo(packer, "max_performance_level");
            this._serializer2.PackTo(packer, objectTree.max_performance_level);
            this._serializer0.PackTo(packer, "performance_id");
            this._serializer2.PackTo(packer, objectTree.performance_id);
            this._serializer0.PackTo(packer, "performance_name_id");
            this._serializer2.PackTo(packer, objectTree.performance_name_id);
            this._serializer0.PackTo(packer, "performance_type");
            this._serializer2.PackTo(packer, objectTree.performance_type);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer2.PackTo(packer, objectTree.program_id);
            this._serializer0.PackTo(packer, "team_type");
            this._serializer2.PackTo(packer, objectTree.team_type);
        }
        
        protected override Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject result = default(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject);
            result = new Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject();
            if (unpacker.IsArrayHeader) {
                int i = default(int);
                int num = default(int);
                num = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                nullable = default(System.Nullable<int>);
                if ((i < num)) {
                nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "System.Nullable`1[System.Int32] add_performance_level");
                }
                if (nullable.HasValue) {
                    result.add_performance_level = nullable;
                }
                i = (i + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 card_id");
                }
                if (nullable1.HasValue) {
                    result.card_id = nullable1.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 max_performance_level");
                }
                if (nullable2.HasValue) {
                    result.max_performance_level = nullable2.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable3 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_id");
                }
                if (nullable3.HasValue) {
                    result.performance_id = nullable3.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_name_id");
                }
                if (nullable4.HasValue) {
                    result.performance_name_id = nullable4.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable5 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_type");
                }
                if (nullable5.HasValue) {
                    result.performance_type = nullable5.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable6 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 program_id");
                }
                if (nullable6.HasValue) {
                    result.program_id = nullable6.Value;
                }
                i = (i + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = default(System.Nullable<int>);
                if ((i < num)) {
                nullable7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 team_type");
                }
                if (nullable7.HasValue) {
                    result.team_type = nullable7.Value;
                }
                i = (i + 1);
            }
            else {
                int i8 = default(int);
                i8 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (
                ; (i8 > 0); 
                i8 = (i8 - 1)) {
                    string memberName = default(string);
                    string fieldName = default(string);
                    fieldName = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "MemberName");
                    if ((fieldName != null)) {
                        memberName = fieldName;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "team_type")) {
                        System.Nullable<int> nullable8 = default(System.Nullable<int>);
                        nullable8 = default(System.Nullable<int>);
                        nullable8 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 team_type");
                        if (nullable8.HasValue) {
                            result.team_type = nullable8.Value;
                        }
                    }
                    else {
                        if ((memberName == "program_id")) {
                            System.Nullable<int> nullable9 = default(System.Nullable<int>);
                            nullable9 = default(System.Nullable<int>);
                            nullable9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 program_id");
                            if (nullable9.HasValue) {
                                result.program_id = nullable9.Value;
                            }
                        }
                        else {
                            if ((memberName == "performance_type")) {
                                System.Nullable<int> nullable10 = default(System.Nullable<int>);
                                nullable10 = default(System.Nullable<int>);
                                nullable10 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_type");
                                if (nullable10.HasValue) {
                                    result.performance_type = nullable10.Value;
                                }
                            }
                            else {
                                if ((memberName == "performance_name_id")) {
                                    System.Nullable<int> nullable11 = default(System.Nullable<int>);
                                    nullable11 = default(System.Nullable<int>);
                                    nullable11 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_name_id");
                                    if (nullable11.HasValue) {
                                        result.performance_name_id = nullable11.Value;
                                    }
                                }
                                else {
                                    if ((memberName == "performance_id")) {
                                        System.Nullable<int> nullable12 = default(System.Nullable<int>);
                                        nullable12 = default(System.Nullable<int>);
                                        nullable12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 performance_id");
                                        if (nullable12.HasValue) {
                                            result.performance_id = nullable12.Value;
                                        }
                                    }
                                    else {
                                        if ((memberName == "max_performance_level")) {
                                            System.Nullable<int> nullable13 = default(System.Nullable<int>);
                                            nullable13 = default(System.Nullable<int>);
                                            nullable13 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 max_performance_level");
                                            if (nullable13.HasValue) {
                                                result.max_performance_level = nullable13.Value;
                                            }
                                        }
                                        else {
                                            if ((memberName == "card_id")) {
                                                System.Nullable<int> nullable14 = default(System.Nullable<int>);
                                                nullable14 = default(System.Nullable<int>);
                                                nullable14 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "Int32 card_id");
                                                if (nullable14.HasValue) {
                                                    result.card_id = nullable14.Value;
                                                }
                                            }
                                            else {
                                                if ((memberName == "add_performance_level")) {
                                                    System.Nullable<int> nullable15 = default(System.Nullable<int>);
                                                    nullable15 = default(System.Nullable<int>);
                                                    nullable15 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MProgramPerformance.MProgramPerformanceObject), "System.Nullable`1[System.Int32] add_performance_level");
                                                    if (nullable15.HasValue) {
                                                        result.add_performance_level = nullable15;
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
