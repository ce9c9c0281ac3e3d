namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Concrete serializer for Comm.Core.Api.Mypage.Eventcheer.Response.Main.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCode()]
    public class Comm_Core_Api_Mypage_Eventcheer_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Mypage.Eventcheer.Response.Main> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[]> _serializer1;
        
        public Comm_Core_Api_Mypage_Eventcheer_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[]>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Mypage.Eventcheer.Response.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "ranking_info");
            this._serializer1.PackTo(packer, objectTree.ranking_info);
            this._serializer0.PackTo(packer, "self_ranking_date");
            this._serializer0.PackTo(packer, objectTree.self_ranking_date);
            this._serializer0.PackTo(packer, "vote_ranking_date");
            this._serializer0.PackTo(packer, objectTree.vote_ranking_date);
        }
        
        protected override Comm.Core.Api.Mypage.Eventcheer.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Mypage.Eventcheer.Response.Main result = default(Comm.Core.Api.Mypage.Eventcheer.Response.Main);
            result = new Comm.Core.Api.Mypage.Eventcheer.Response.Main();
            if (unpacker.IsArrayHeader) {
                int i = 0;
                int unpacking__length = 0;
                unpacking__length = UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[] unpacked_ranking_info = default(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[]);
                if ((i < unpacking__length)) {
                    if ((unpacker.Read() == false)) {
                        throw SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        unpacked_ranking_info = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subTreeUnpacker = null;
                        subTreeUnpacker = unpacker.ReadSubtree();
                        try {
                            unpacked_ranking_info = this._serializer1.UnpackFrom(subTreeUnpacker);
                        }
                        finally {
                            if ((subTreeUnpacker != null)) {
                                subTreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((unpacked_ranking_info != null)) {
                    result.ranking_info = unpacked_ranking_info;
                }
                i = (i + 1);
                string unpacked_self_ranking_date = default(string);
                if ((i < unpacking__length)) {
                    unpacked_self_ranking_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.Main), "System.String self_ranking_date");
                }
                if ((unpacked_self_ranking_date != null)) {
                    result.self_ranking_date = unpacked_self_ranking_date;
                }
                i = (i + 1);
                string unpacked_vote_ranking_date = default(string);
                if ((i < unpacking__length)) {
                    unpacked_vote_ranking_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.Main), "System.String vote_ranking_date");
                }
                if ((unpacked_vote_ranking_date != null)) {
                    result.vote_ranking_date = unpacked_vote_ranking_date;
                }
                i = (i + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string unpacked_memberName = default(string);
                    unpacked_memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.Main), "MemberName");
                    if ((unpacked_memberName != null)) {
                        memberName = ((string)(unpacked_memberName));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "vote_ranking_date")) {
                        string unpacked_vote_ranking_date = default(string);
                        unpacked_vote_ranking_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.Main), "System.String vote_ranking_date");
                        if ((unpacked_vote_ranking_date != null)) {
                            result.vote_ranking_date = unpacked_vote_ranking_date;
                        }
                    }
                    else {
                        if ((memberName == "self_ranking_date")) {
                            string unpacked_self_ranking_date = default(string);
                            unpacked_self_ranking_date = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Mypage.Eventcheer.Response.Main), "System.String self_ranking_date");
                            if ((unpacked_self_ranking_date != null)) {
                                result.self_ranking_date = unpacked_self_ranking_date;
                            }
                        }
                        else {
                            if ((memberName == "ranking_info")) {
                                Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[] unpacked_ranking_info = default(Comm.Core.Api.Mypage.Eventcheer.Response.RankingInfo.RankingInfoObject[]);
                                if ((unpacker.Read() == false)) {
                                    throw SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader != true) 
                                            && (unpacker.IsMapHeader != true))) {
                                    unpacked_ranking_info = this._serializer1.UnpackFrom(unpacker);
                                }
                                else {
                                    MsgPack.Unpacker subTreeUnpacker = null;
                                    subTreeUnpacker = unpacker.ReadSubtree();
                                    try {
                                        unpacked_ranking_info = this._serializer1.UnpackFrom(subTreeUnpacker);
                                    }
                                    finally {
                                        if ((subTreeUnpacker != null)) {
                                            subTreeUnpacker.Dispose();
                                        }
                                    }
                                }
                                if ((unpacked_ranking_info != null)) {
                                    result.ranking_info = unpacked_ranking_info;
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
