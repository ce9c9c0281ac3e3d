namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Theater_Start_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Theater.Start.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]> _serializer2;
        public Comm_Core_Api_Theater_Start_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]>(schema2);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Theater.Start.Request.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
            this._serializer0.PackTo(packer, "theater_id");
            this._serializer1.PackTo(packer, objectTree.theater_id);
            this._serializer0.PackTo(packer, "u_deck_theater");
            this._serializer2.PackTo(packer, objectTree.u_deck_theater);
        }

        protected override Comm.Core.Api.Theater.Start.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Theater.Start.Request.Main result = default(Comm.Core.Api.Theater.Start.Request.Main);
            result = new Comm.Core.Api.Theater.Start.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Theater.Start.Request.Main), "Int32 program_id");
                }
                if (nullable0.HasValue) {
                    result.program_id = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Theater.Start.Request.Main), "Int32 theater_id");
                }
                if (nullable1.HasValue) {
                    result.theater_id = nullable1.Value;
                }
                Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] nullable2 = default(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]);
                if ((2 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer2.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.u_deck_theater = nullable2;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable3 = default(string);
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Theater.Start.Request.Main), "MemberName");
                    if ((nullable3 != null)) {
                        id = nullable3;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "u_deck_theater")) {
                        Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[] nullable4 = default(Comm.Core.Api.GenericObjects.User.UDeckTheater.UDeckTheaterObject[]);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable4 = this._serializer2.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                            disposable1 = unpacker.ReadSubtree();
                            try {
                                nullable4 = this._serializer2.UnpackFrom(disposable1);
                            }
                            finally {
                                if ((disposable1 != null)) {
                                    disposable1.Dispose();
                                }
                            }
                        }
                        if ((nullable4 != null)) {
                            result.u_deck_theater = nullable4;
                        }
                    }
                    else {
                        if ((id == "theater_id")) {
                            int? nullable5 = default(int?);
                            nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Theater.Start.Request.Main), "Int32 theater_id");
                            if (nullable5.HasValue) {
                                result.theater_id = nullable5.Value;
                            }
                        }
                        else {
                            if ((id == "program_id")) {
                                int? nullable6 = default(int?);
                                nullable6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Theater.Start.Request.Main), "Int32 program_id");
                                if (nullable6.HasValue) {
                                    result.program_id = nullable6.Value;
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
            if ((condition == true)) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
