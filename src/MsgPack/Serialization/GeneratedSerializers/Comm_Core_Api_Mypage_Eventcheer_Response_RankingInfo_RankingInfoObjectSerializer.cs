namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Concrete serializer for Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class Comm_Core_Api_Mypage_Eventcheer_Response_RankingInfo_RankingInfoObjectSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        private MessagePackSerializer<uint> _serializer2;
        
        private MessagePackSerializer<int> _serializer3;
        
        public Comm_Core_Api_Mypage_Eventcheer_Response_RankingInfo_RankingInfoObjectSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<int>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "chara_id");
            this._serializer1.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "ranking");
            this._serializer2.PackTo(packer, objectTree.ranking);
            this._serializer0.PackTo(packer, "up_flag");
            this._serializer3.PackTo(packer, objectTree.up_flag);
        }
        
        protected override Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject result = default(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject);
            result = new Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int unpacking__length = 0;
                unpacking__length = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> unpacked_chara_id = default(System.Nullable<int>);
                unpacked_chara_id = new System.Nullable<int>();
                if ((i < unpacking__length)) {
                    unpacked_chara_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "System.Nullable`1[System.Int32] chara_id");
                }
                if (unpacked_chara_id.HasValue) {
                    result.chara_id = unpacked_chara_id;
                }
                i = (i + 1);
                System.Nullable<uint> unpacked_ranking = default(System.Nullable<uint>);
                unpacked_ranking = new System.Nullable<uint>();
                if ((i < unpacking__length)) {
                    unpacked_ranking = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "UInt32 ranking");
                }
                if (unpacked_ranking.HasValue) {
                    result.ranking = unpacked_ranking.Value;
                }
                i = (i + 1);
                System.Nullable<int> unpacked_up_flag = default(System.Nullable<int>);
                unpacked_up_flag = new System.Nullable<int>();
                if ((i < unpacking__length)) {
                    unpacked_up_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "Int32 up_flag");
                }
                if (unpacked_up_flag.HasValue) {
                    result.up_flag = unpacked_up_flag.Value;
                }
                i = (i + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string unpacked_memberName = default(string);
                    unpacked_memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "MemberName");
                    if ((unpacked_memberName != null)) {
                        memberName = ((string)(unpacked_memberName));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "up_flag")) {
                        System.Nullable<int> unpacked_up_flag = default(System.Nullable<int>);
                        unpacked_up_flag = new System.Nullable<int>();
                        unpacked_up_flag = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "Int32 up_flag");
                        if (unpacked_up_flag.HasValue) {
                            result.up_flag = unpacked_up_flag.Value;
                        }
                    }
                    else {
                        if ((memberName == "ranking")) {
                            System.Nullable<uint> unpacked_ranking = default(System.Nullable<uint>);
                            unpacked_ranking = new System.Nullable<uint>();
                            unpacked_ranking = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "UInt32 ranking");
                            if (unpacked_ranking.HasValue) {
                                result.ranking = unpacked_ranking.Value;
                            }
                        }
                        else {
                            if ((memberName == "chara_id")) {
                                System.Nullable<int> unpacked_chara_id = default(System.Nullable<int>);
                                unpacked_chara_id = new System.Nullable<int>();
                                unpacked_chara_id = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject), "System.Nullable`1[System.Int32] chara_id");
                                if (unpacked_chara_id.HasValue) {
                                    result.chara_id = unpacked_chara_id;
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
