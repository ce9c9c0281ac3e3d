namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Deck_Namechange_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Deck.Namechange.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer4;
        public Comm_Core_Api_Deck_Namechange_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>(schema4);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Deck.Namechange.Response.Main objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "u_deck_battle");
            this._serializer1.PackTo(packer, objectTree.u_deck_battle);
            this._serializer0.PackTo(packer, "u_deck_favorite");
            this._serializer2.PackTo(packer, objectTree.u_deck_favorite);
            this._serializer0.PackTo(packer, "u_deck_lesson");
            this._serializer3.PackTo(packer, objectTree.u_deck_lesson);
            this._serializer0.PackTo(packer, "u_deck_performance");
            this._serializer4.PackTo(packer, objectTree.u_deck_performance);
        }

        protected override Comm.Core.Api.Deck.Namechange.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Deck.Namechange.Response.Main result = default(Comm.Core.Api.Deck.Namechange.Response.Main);
            result = new Comm.Core.Api.Deck.Namechange.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] nullable0 = default(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]);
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
                    result.u_deck_battle = nullable0;
                }
                Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] nullable1 = default(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]);
                if ((1 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer2.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.u_deck_favorite = nullable1;
                }
                Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] nullable2 = default(Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]);
                if ((2 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer3.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.u_deck_lesson = nullable2;
                }
                Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable3 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                if ((3 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        disposable3 = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer4.UnpackFrom(disposable3);
                        }
                        finally {
                            if ((disposable3 != null)) {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.u_deck_performance = nullable3;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable4 = default(string);
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Deck.Namechange.Response.Main), "MemberName");
                    if ((nullable4 != null)) {
                        id = nullable4;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "u_deck_performance")) {
                        Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable5 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable5 = this._serializer4.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                            disposable4 = unpacker.ReadSubtree();
                            try {
                                nullable5 = this._serializer4.UnpackFrom(disposable4);
                            }
                            finally {
                                if ((disposable4 != null)) {
                                    disposable4.Dispose();
                                }
                            }
                        }
                        if ((nullable5 != null)) {
                            result.u_deck_performance = nullable5;
                        }
                    }
                    else {
                        if ((id == "u_deck_lesson")) {
                            Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[] nullable6 = default(Comm.Core.Api.GenericObjects.User.UDeckLesson.UDeckLessonObject[]);
                            if ((unpacker.Read() == false)) {
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) 
                                        && (unpacker.IsMapHeader == false))) {
                                nullable6 = this._serializer3.UnpackFrom(unpacker);
                            }
                            else {
                                global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                                disposable5 = unpacker.ReadSubtree();
                                try {
                                    nullable6 = this._serializer3.UnpackFrom(disposable5);
                                }
                                finally {
                                    if ((disposable5 != null)) {
                                        disposable5.Dispose();
                                    }
                                }
                            }
                            if ((nullable6 != null)) {
                                result.u_deck_lesson = nullable6;
                            }
                        }
                        else {
                            if ((id == "u_deck_favorite")) {
                                Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[] nullable7 = default(Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject[]);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable7 = this._serializer2.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                                    disposable6 = unpacker.ReadSubtree();
                                    try {
                                        nullable7 = this._serializer2.UnpackFrom(disposable6);
                                    }
                                    finally {
                                        if ((disposable6 != null)) {
                                            disposable6.Dispose();
                                        }
                                    }
                                }
                                if ((nullable7 != null)) {
                                    result.u_deck_favorite = nullable7;
                                }
                            }
                            else {
                                if ((id == "u_deck_battle")) {
                                    Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[] nullable8 = default(Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject[]);
                                    if ((unpacker.Read() == false)) {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) 
                                                && (unpacker.IsMapHeader == false))) {
                                        nullable8 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else {
                                        global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                                        disposable7 = unpacker.ReadSubtree();
                                        try {
                                            nullable8 = this._serializer1.UnpackFrom(disposable7);
                                        }
                                        finally {
                                            if ((disposable7 != null)) {
                                                disposable7.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable8 != null)) {
                                        result.u_deck_battle = nullable8;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
