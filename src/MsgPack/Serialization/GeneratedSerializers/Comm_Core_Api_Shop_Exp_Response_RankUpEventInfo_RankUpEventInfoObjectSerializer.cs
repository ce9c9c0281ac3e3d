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
    public class Comm_Core_Api_Shop_Exp_Response_RankUpEventInfo_RankUpEventInfoObjectSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Shop_Exp_Response_RankUpEventInfo_RankUpEventInfoObjectSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "friend_open_flag");
            this._serializer1.PackTo(packer, objectTree.friend_open_flag);
            this._serializer0.PackTo(packer, "program_open_flag");
            this._serializer1.PackTo(packer, objectTree.program_open_flag);
            this._serializer0.PackTo(packer, "spot_open_flag");
            this._serializer1.PackTo(packer, objectTree.spot_open_flag);
            this._serializer0.PackTo(packer, "story_open_flag");
            this._serializer1.PackTo(packer, objectTree.story_open_flag);
        }
        
        protected override Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject result = default(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject);
            result = new Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 friend_open_flag");
                }
                if (nullable.HasValue) {
                    result.friend_open_flag = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 program_open_flag");
                }
                if (nullable0.HasValue) {
                    result.program_open_flag = nullable0.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 spot_open_flag");
                }
                if (nullable1.HasValue) {
                    result.spot_open_flag = nullable1.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 story_open_flag");
                }
                if (nullable2.HasValue) {
                    result.story_open_flag = nullable2.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "friend_open_flag")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 friend_open_flag");
                        if (nullable.HasValue) {
                            result.friend_open_flag = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "spot_open_flag")) {
                            System.Nullable<int> nullable0 = default(System.Nullable<int>);
                            nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 spot_open_flag");
                            if (nullable0.HasValue) {
                                result.spot_open_flag = nullable0.Value;
                            }
                        }
                        else {
                            if ((memberName == "program_open_flag")) {
                                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 program_open_flag");
                                if (nullable1.HasValue) {
                                    result.program_open_flag = nullable1.Value;
                                }
                            }
                            else {
                                if ((memberName == "story_open_flag")) {
                                    System.Nullable<int> nullable2 = default(System.Nullable<int>);
                                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Shop.Exp.Response.RankUpEventInfo.RankUpEventInfoObject), "Int32 story_open_flag");
                                    if (nullable2.HasValue) {
                                        result.story_open_flag = nullable2.Value;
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
