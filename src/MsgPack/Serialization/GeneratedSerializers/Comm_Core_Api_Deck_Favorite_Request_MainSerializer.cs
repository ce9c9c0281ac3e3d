namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Deck_Favorite_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Deck.Favorite.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[]> _serializer1;
        public Comm_Core_Api_Deck_Favorite_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[]>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Deck.Favorite.Request.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "deck_favorite");
            this._serializer1.PackTo(packer, objectTree.deck_favorite);
        }

        protected override Comm.Core.Api.Deck.Favorite.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Deck.Favorite.Request.Main result = default(Comm.Core.Api.Deck.Favorite.Request.Main);
            result = new Comm.Core.Api.Deck.Favorite.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[] nullable0 = default(Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[]);
                if ((0 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable0 = this._serializer1.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable0 != null)) {
                    result.deck_favorite = nullable0;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable1 = default(string);
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Favorite.Request.Main), "MemberName");
                    if ((nullable1 != null)) {
                        id = nullable1;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "deck_favorite")) {
                        Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[] nullable2 = default(Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject[]);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable2 = this._serializer1.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                            disposable1 = unpacker.ReadSubtree();
                            try {
                                nullable2 = this._serializer1.UnpackFrom(disposable1);
                            }
                            finally {
                                if ((disposable1 != null)) {
                                    disposable1.Dispose();
                                }
                            }
                        }
                        if ((nullable2 != null)) {
                            result.deck_favorite = nullable2;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
