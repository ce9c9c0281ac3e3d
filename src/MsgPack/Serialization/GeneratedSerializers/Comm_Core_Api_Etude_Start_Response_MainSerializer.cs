namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Etude_Start_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Etude.Start.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
        private MessagePackSerializer<int> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer4;
        private MessagePackSerializer<int[]> _serializer5;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]> _serializer6;
        public Comm_Core_Api_Etude_Start_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<int>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema4);
            PolymorphismSchema schema5 = default(PolymorphismSchema);
            schema5 = null;
            this._serializer5 = context.GetSerializer<int[]>(schema5);
            PolymorphismSchema schema6 = default(PolymorphismSchema);
            schema6 = null;
            this._serializer6 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]>(schema6);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Etude.Start.Response.Main objectTree) {
            packer.PackMapHeader(10);
            this._serializer0.PackTo(packer, "boost_event_point");
            this._serializer1.PackTo(packer, objectTree.boost_event_point);
            this._serializer0.PackTo(packer, "etude_first_clear");
            this._serializer2.PackTo(packer, objectTree.etude_first_clear);
            this._serializer0.PackTo(packer, "event_point_achievement");
            this._serializer2.PackTo(packer, objectTree.event_point_achievement);
            this._serializer0.PackTo(packer, "injustice_flag");
            this._serializer3.PackTo(packer, objectTree.injustice_flag);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer4.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "over_act_coefficient");
            this._serializer0.PackTo(packer, objectTree.over_act_coefficient);
            this._serializer0.PackTo(packer, "over_act_list");
            this._serializer5.PackTo(packer, objectTree.over_act_list);
            this._serializer0.PackTo(packer, "tipping_chara_icon_list");
            this._serializer5.PackTo(packer, objectTree.tipping_chara_icon_list);
            this._serializer0.PackTo(packer, "tipping_flag");
            this._serializer3.PackTo(packer, objectTree.tipping_flag);
            this._serializer0.PackTo(packer, "u_deck_performance");
            this._serializer6.PackTo(packer, objectTree.u_deck_performance);
        }

        protected override Comm.Core.Api.Etude.Start.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Etude.Start.Response.Main result = default(Comm.Core.Api.Etude.Start.Response.Main);
            result = new Comm.Core.Api.Etude.Start.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "System.Nullable`1[System.Int32] boost_event_point");
                }
                if (nullable0.HasValue) {
                    result.boost_event_point = nullable0;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((1 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer2.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.etude_first_clear = nullable1;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable2 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((2 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer2.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.event_point_achievement = nullable2;
                }
                int? nullable3 = default(int?);
                if ((3 < itemsCount)) {
                    nullable3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "Int32 injustice_flag");
                }
                if (nullable3.HasValue) {
                    result.injustice_flag = nullable3.Value;
                }
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((4 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable4 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            nullable4 = this._serializer4.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((nullable4 != null)) {
                    result.item_save_info = nullable4;
                }
                string nullable5 = default(string);
                if ((5 < itemsCount)) {
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "System.String over_act_coefficient");
                }
                if ((nullable5 != null)) {
                    result.over_act_coefficient = nullable5;
                }
                int[] nullable6 = default(int[]);
                if ((6 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(6);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable6 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        disposable3 = unpacker.ReadSubtree();
                        try {
                            nullable6 = this._serializer5.UnpackFrom(disposable3);
                        }
                        finally {
                            if ((disposable3 != null)) {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable6 != null)) {
                    result.over_act_list = nullable6;
                }
                int[] nullable7 = default(int[]);
                if ((7 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(7);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable7 = this._serializer5.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                        disposable4 = unpacker.ReadSubtree();
                        try {
                            nullable7 = this._serializer5.UnpackFrom(disposable4);
                        }
                        finally {
                            if ((disposable4 != null)) {
                                disposable4.Dispose();
                            }
                        }
                    }
                }
                if ((nullable7 != null)) {
                    result.tipping_chara_icon_list = nullable7;
                }
                int? nullable8 = default(int?);
                if ((8 < itemsCount)) {
                    nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "Int32 tipping_flag");
                }
                if (nullable8.HasValue) {
                    result.tipping_flag = nullable8.Value;
                }
                Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable9 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                if ((9 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(9);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable9 = this._serializer6.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                        disposable5 = unpacker.ReadSubtree();
                        try {
                            nullable9 = this._serializer6.UnpackFrom(disposable5);
                        }
                        finally {
                            if ((disposable5 != null)) {
                                disposable5.Dispose();
                            }
                        }
                    }
                }
                if ((nullable9 != null)) {
                    result.u_deck_performance = nullable9;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable10 = default(string);
                    nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "MemberName");
                    if ((nullable10 != null)) {
                        id = nullable10;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "u_deck_performance")) {
                        Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[] nullable11 = default(Comm.Core.Api.GenericObjects.User.UDeckPerformance.UDeckPerformanceObject[]);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable11 = this._serializer6.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                            disposable6 = unpacker.ReadSubtree();
                            try {
                                nullable11 = this._serializer6.UnpackFrom(disposable6);
                            }
                            finally {
                                if ((disposable6 != null)) {
                                    disposable6.Dispose();
                                }
                            }
                        }
                        if ((nullable11 != null)) {
                            result.u_deck_performance = nullable11;
                        }
                    }
                    else {
                        if ((id == "tipping_flag")) {
                            int? nullable12 = default(int?);
                            nullable12 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "Int32 tipping_flag");
                            if (nullable12.HasValue) {
                                result.tipping_flag = nullable12.Value;
                            }
                        }
                        else {
                            if ((id == "tipping_chara_icon_list")) {
                                int[] nullable13 = default(int[]);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable13 = this._serializer5.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                                    disposable7 = unpacker.ReadSubtree();
                                    try {
                                        nullable13 = this._serializer5.UnpackFrom(disposable7);
                                    }
                                    finally {
                                        if ((disposable7 != null)) {
                                            disposable7.Dispose();
                                        }
                                    }
                                }
                                if ((nullable13 != null)) {
                                    result.tipping_chara_icon_list = nullable13;
                                }
                            }
                            else {
                                if ((id == "over_act_list")) {
                                    int[] nullable14 = default(int[]);
                                    if ((unpacker.Read() == false)) {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) 
                                                && (unpacker.IsMapHeader == false))) {
                                        nullable14 = this._serializer5.UnpackFrom(unpacker);
                                    }
                                    else {
                                        global::MsgPack.Unpacker disposable8 = default(global::MsgPack.Unpacker);
                                        disposable8 = unpacker.ReadSubtree();
                                        try {
                                            nullable14 = this._serializer5.UnpackFrom(disposable8);
                                        }
                                        finally {
                                            if ((disposable8 != null)) {
                                                disposable8.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable14 != null)) {
                                        result.over_act_list = nullable14;
                                    }
                                }
                                else {
                                    if ((id == "over_act_coefficient")) {
                                        string nullable15 = default(string);
                                        nullable15 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "System.String over_act_coefficient");
                                        if ((nullable15 != null)) {
                                            result.over_act_coefficient = nullable15;
                                        }
                                    }
                                    else {
                                        if ((id == "item_save_info")) {
                                            Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable16 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                            if ((unpacker.Read() == false)) {
                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader == false) 
                                                        && (unpacker.IsMapHeader == false))) {
                                                nullable16 = this._serializer4.UnpackFrom(unpacker);
                                            }
                                            else {
                                                global::MsgPack.Unpacker disposable9 = default(global::MsgPack.Unpacker);
                                                disposable9 = unpacker.ReadSubtree();
                                                try {
                                                    nullable16 = this._serializer4.UnpackFrom(disposable9);
                                                }
                                                finally {
                                                    if ((disposable9 != null)) {
                                                        disposable9.Dispose();
                                                    }
                                                }
                                            }
                                            if ((nullable16 != null)) {
                                                result.item_save_info = nullable16;
                                            }
                                        }
                                        else {
                                            if ((id == "injustice_flag")) {
                                                int? nullable17 = default(int?);
                                                nullable17 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "Int32 injustice_flag");
                                                if (nullable17.HasValue) {
                                                    result.injustice_flag = nullable17.Value;
                                                }
                                            }
                                            else {
                                                if ((id == "event_point_achievement")) {
                                                    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable18 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                    if ((unpacker.Read() == false)) {
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader == false) 
                                                                && (unpacker.IsMapHeader == false))) {
                                                        nullable18 = this._serializer2.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        global::MsgPack.Unpacker disposable10 = default(global::MsgPack.Unpacker);
                                                        disposable10 = unpacker.ReadSubtree();
                                                        try {
                                                            nullable18 = this._serializer2.UnpackFrom(disposable10);
                                                        }
                                                        finally {
                                                            if ((disposable10 != null)) {
                                                                disposable10.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((nullable18 != null)) {
                                                        result.event_point_achievement = nullable18;
                                                    }
                                                }
                                                else {
                                                    if ((id == "etude_first_clear")) {
                                                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable19 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                                        if ((unpacker.Read() == false)) {
                                                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                        }
                                                        if (((unpacker.IsArrayHeader == false) 
                                                                    && (unpacker.IsMapHeader == false))) {
                                                            nullable19 = this._serializer2.UnpackFrom(unpacker);
                                                        }
                                                        else {
                                                            global::MsgPack.Unpacker disposable11 = default(global::MsgPack.Unpacker);
                                                            disposable11 = unpacker.ReadSubtree();
                                                            try {
                                                                nullable19 = this._serializer2.UnpackFrom(disposable11);
                                                            }
                                                            finally {
                                                                if ((disposable11 != null)) {
                                                                    disposable11.Dispose();
                                                                }
                                                            }
                                                        }
                                                        if ((nullable19 != null)) {
                                                            result.etude_first_clear = nullable19;
                                                        }
                                                    }
                                                    else {
                                                        if ((id == "boost_event_point")) {
                                                            int? nullable20 = default(int?);
                                                            nullable20 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Etude.Start.Response.Main), "System.Nullable`1[System.Int32] boost_event_point");
                                                            if (nullable20.HasValue) {
                                                                result.boost_event_point = nullable20;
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
