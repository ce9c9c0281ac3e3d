namespace MsgPack.Serialization.GeneratedSerializers {
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuild" +
        "er", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Cardalbum_Read_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Cardalbum.Read.Request.Main> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<int[]> _serializer1;
        
        public Comm_Core_Api_Cardalbum_Read_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int[]>(schema1);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Cardalbum.Read.Request.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "card_album_id_list");
            this._serializer1.PackTo(packer, objectTree.card_album_id_list);
        }
        
        protected override Comm.Core.Api.Cardalbum.Read.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Cardalbum.Read.Request.Main result = default(Comm.Core.Api.Cardalbum.Read.Request.Main);
            result = new Comm.Core.Api.Cardalbum.Read.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount0 = default(int);
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < itemsCount0)) {
                    int[] unpackHelper0 = default(int[]);
                    if (unpacker.Read()) {
                        if ((unpacker.IsArrayHeader || unpacker.IsMapHeader)) {
                            MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                            subtreeUnpacker0 = unpacker.ReadSubtree();
                            try {
                                unpackHelper0 = this._serializer1.UnpackFrom(subtreeUnpacker0);
                            }
                            finally {
                                if ((subtreeUnpacker0 != null)) {
                                    subtreeUnpacker0.Dispose();
                                }
                            }
                        }
                        else {
                            unpackHelper0 = this._serializer1.UnpackFrom(unpacker);
                        }
                    }
                    else {
                        throw SerializationExceptions.NewMissingItem(0);
                    }
                    if ((unpackHelper0 != null)) {
                        result.card_album_id_list = unpackHelper0;
                    }
                }
            }
            else {
                int memberCount0 = default(int);
                memberCount0 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount0); i = (i + 1)) {
                    string key0 = default(string);
                    string unpackHelper1 = default(string);
                    unpackHelper1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Cardalbum.Read.Request.Main), "MemberName");
                    if ((unpackHelper1 != null)) {
                        key0 = unpackHelper1;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "card_album_id_list")) {
                        int[] unpackHelper2 = default(int[]);
                        if (unpacker.Read()) {
                            if ((unpacker.IsArrayHeader || unpacker.IsMapHeader)) {
                                MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                subtreeUnpacker1 = unpacker.ReadSubtree();
                                try {
                                    unpackHelper2 = this._serializer1.UnpackFrom(subtreeUnpacker1);
                                }
                                finally {
                                    if ((subtreeUnpacker1 != null)) {
                                        subtreeUnpacker1.Dispose();
                                    }
                                }
                            }
                            else {
                                unpackHelper2 = this._serializer1.UnpackFrom(unpacker);
                            }
                        }
                        else {
                            throw SerializationExceptions.NewMissingItem(i);
                        }
                        if ((unpackHelper2 != null)) {
                            result.card_album_id_list = unpackHelper2;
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
