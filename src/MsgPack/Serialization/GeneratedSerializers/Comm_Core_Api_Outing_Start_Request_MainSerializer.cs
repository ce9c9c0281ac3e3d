namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Outing_Start_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Outing.Start.Request.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<long> _serializer2;
        private MessagePackSerializer<uint> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer4;
        public Comm_Core_Api_Outing_Start_Request_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<uint>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>(schema4);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Outing.Start.Request.Main objectTree) {
            packer.PackMapHeader(9);
            this._serializer0.PackTo(packer, "card_id");
            this._serializer1.PackTo(packer, objectTree.card_id);
            this._serializer0.PackTo(packer, "outing_id");
            this._serializer1.PackTo(packer, objectTree.outing_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
            this._serializer0.PackTo(packer, "satisfy_point");
            this._serializer2.PackTo(packer, objectTree.satisfy_point);
            this._serializer0.PackTo(packer, "spot_id");
            this._serializer1.PackTo(packer, objectTree.spot_id);
            this._serializer0.PackTo(packer, "support_friend_id");
            this._serializer3.PackTo(packer, objectTree.support_friend_id);
            this._serializer0.PackTo(packer, "u_deck_performance");
            this._serializer4.PackTo(packer, objectTree.u_deck_performance);
            this._serializer0.PackTo(packer, "use_sp");
            this._serializer1.PackTo(packer, objectTree.use_sp);
            this._serializer0.PackTo(packer, "used_deck_no");
            this._serializer1.PackTo(packer, objectTree.used_deck_no);
        }

        protected override Comm.Core.Api.Outing.Start.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Outing.Start.Request.Main result = default(Comm.Core.Api.Outing.Start.Request.Main);
            result = new Comm.Core.Api.Outing.Start.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 card_id");
                }
                if (nullable0.HasValue) {
                    result.card_id = nullable0.Value;
                }
                int? nullable1 = default(int?);
                if ((1 < itemsCount)) {
                    nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 outing_id");
                }
                if (nullable1.HasValue) {
                    result.outing_id = nullable1.Value;
                }
                int? nullable2 = default(int?);
                if ((2 < itemsCount)) {
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 program_id");
                }
                if (nullable2.HasValue) {
                    result.program_id = nullable2.Value;
                }
                long? nullable3 = default(long?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int64 satisfy_point");
                }
                if (nullable3.HasValue) {
                    result.satisfy_point = nullable3.Value;
                }
                int? nullable4 = default(int?);
                if ((4 < itemsCount)) {
                    nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 spot_id");
                }
                if (nullable4.HasValue) {
                    result.spot_id = nullable4.Value;
                }
                uint? nullable5 = default(uint?);
                if ((5 < itemsCount)) {
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "UInt32 support_friend_id");
                }
                if (nullable5.HasValue) {
                    result.support_friend_id = nullable5.Value;
                }
                Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable6 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                if ((6 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable6 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable6 = this._serializer4.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable6 != null)) {
                    result.u_deck_performance = nullable6;
                }
                int? nullable7 = default(int?);
                if ((7 < itemsCount)) {
                    nullable7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 use_sp");
                }
                if (nullable7.HasValue) {
                    result.use_sp = nullable7.Value;
                }
                int? nullable8 = default(int?);
                if ((8 < itemsCount)) {
                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 used_deck_no");
                }
                if (nullable8.HasValue) {
                    result.used_deck_no = nullable8.Value;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable9 = default(string);
                    nullable9 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "MemberName");
                    if ((nullable9 != null)) {
                        id = nullable9;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "used_deck_no")) {
                        int? nullable10 = default(int?);
                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 used_deck_no");
                        if (nullable10.HasValue) {
                            result.used_deck_no = nullable10.Value;
                        }
                    }
                    else {
                        if ((id == "use_sp")) {
                            int? nullable11 = default(int?);
                            nullable11 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 use_sp");
                            if (nullable11.HasValue) {
                                result.use_sp = nullable11.Value;
                            }
                        }
                        else {
                            if ((id == "u_deck_performance")) {
                                Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable12 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable12 = this._serializer4.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                                    disposable1 = unpacker.ReadSubtree();
                                    try {
                                        nullable12 = this._serializer4.UnpackFrom(disposable1);
                                    }
                                    finally {
                                        if ((disposable1 != null)) {
                                            disposable1.Dispose();
                                        }
                                    }
                                }
                                if ((nullable12 != null)) {
                                    result.u_deck_performance = nullable12;
                                }
                            }
                            else {
                                if ((id == "support_friend_id")) {
                                    uint? nullable13 = default(uint?);
                                    nullable13 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "UInt32 support_friend_id");
                                    if (nullable13.HasValue) {
                                        result.support_friend_id = nullable13.Value;
                                    }
                                }
                                else {
                                    if ((id == "spot_id")) {
                                        int? nullable14 = default(int?);
                                        nullable14 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 spot_id");
                                        if (nullable14.HasValue) {
                                            result.spot_id = nullable14.Value;
                                        }
                                    }
                                    else {
                                        if ((id == "satisfy_point")) {
                                            long? nullable15 = default(long?);
                                            nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int64 satisfy_point");
                                            if (nullable15.HasValue) {
                                                result.satisfy_point = nullable15.Value;
                                            }
                                        }
                                        else {
                                            if ((id == "program_id")) {
                                                int? nullable16 = default(int?);
                                                nullable16 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 program_id");
                                                if (nullable16.HasValue) {
                                                    result.program_id = nullable16.Value;
                                                }
                                            }
                                            else {
                                                if ((id == "outing_id")) {
                                                    int? nullable17 = default(int?);
                                                    nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 outing_id");
                                                    if (nullable17.HasValue) {
                                                        result.outing_id = nullable17.Value;
                                                    }
                                                }
                                                else {
                                                    if ((id == "card_id")) {
                                                        int? nullable18 = default(int?);
                                                        nullable18 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Start.Request.Main), "Int32 card_id");
                                                        if (nullable18.HasValue) {
                                                            result.card_id = nullable18.Value;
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
