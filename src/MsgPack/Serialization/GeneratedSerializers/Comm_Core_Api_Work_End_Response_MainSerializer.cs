namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Work_End_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Work.End.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]> _serializer3;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer4;
        public Comm_Core_Api_Work_End_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
            PolymorphismSchema schema3 = default(PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]>(schema3);
            PolymorphismSchema schema4 = default(PolymorphismSchema);
            schema4 = null;
            this._serializer4 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema4);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Work.End.Response.Main objectTree) {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "injustice_flag");
            this._serializer1.PackTo(packer, objectTree.injustice_flag);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer2.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "u_workspot_chara");
            this._serializer3.PackTo(packer, objectTree.u_workspot_chara);
            this._serializer0.PackTo(packer, "work_clear");
            this._serializer4.PackTo(packer, objectTree.work_clear);
            this._serializer0.PackTo(packer, "work_first_clear");
            this._serializer4.PackTo(packer, objectTree.work_first_clear);
        }

        protected override Comm.Core.Api.Work.End.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Work.End.Response.Main result = default(Comm.Core.Api.Work.End.Response.Main);
            result = new Comm.Core.Api.Work.End.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                int? nullable0 = default(int?);
                if ((0 < itemsCount)) {
                    nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Response.Main), "Int32 injustice_flag");
                }
                if (nullable0.HasValue) {
                    result.injustice_flag = nullable0.Value;
                }
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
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
                    result.item_save_info = nullable1;
                }
                Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] nullable2 = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]);
                if ((2 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable2 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable2 = this._serializer3.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable2 != null)) {
                    result.u_workspot_chara = nullable2;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable3 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((3 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer4.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.work_clear = nullable3;
                }
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable4 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((4 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable4 = this._serializer4.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                        disposable3 = unpacker.ReadSubtree();
                        try {
                            nullable4 = this._serializer4.UnpackFrom(disposable3);
                        }
                        finally {
                            if ((disposable3 != null)) {
                                disposable3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable4 != null)) {
                    result.work_first_clear = nullable4;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable5 = default(string);
                    nullable5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Work.End.Response.Main), "MemberName");
                    if ((nullable5 != null)) {
                        id = nullable5;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "work_first_clear")) {
                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable6 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable6 = this._serializer4.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
                            disposable4 = unpacker.ReadSubtree();
                            try {
                                nullable6 = this._serializer4.UnpackFrom(disposable4);
                            }
                            finally {
                                if ((disposable4 != null)) {
                                    disposable4.Dispose();
                                }
                            }
                        }
                        if ((nullable6 != null)) {
                            result.work_first_clear = nullable6;
                        }
                    }
                    else {
                        if ((id == "work_clear")) {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable7 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false)) {
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) 
                                        && (unpacker.IsMapHeader == false))) {
                                nullable7 = this._serializer4.UnpackFrom(unpacker);
                            }
                            else {
                                global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
                                disposable5 = unpacker.ReadSubtree();
                                try {
                                    nullable7 = this._serializer4.UnpackFrom(disposable5);
                                }
                                finally {
                                    if ((disposable5 != null)) {
                                        disposable5.Dispose();
                                    }
                                }
                            }
                            if ((nullable7 != null)) {
                                result.work_clear = nullable7;
                            }
                        }
                        else {
                            if ((id == "u_workspot_chara")) {
                                Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[] nullable8 = default(Comm.Core.Api.GenericObjects.User.UWorkspotChara.UWorkspotCharaObject[]);
                                if ((unpacker.Read() == false)) {
                                    throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) 
                                            && (unpacker.IsMapHeader == false))) {
                                    nullable8 = this._serializer3.UnpackFrom(unpacker);
                                }
                                else {
                                    global::MsgPack.Unpacker disposable6 = default(global::MsgPack.Unpacker);
                                    disposable6 = unpacker.ReadSubtree();
                                    try {
                                        nullable8 = this._serializer3.UnpackFrom(disposable6);
                                    }
                                    finally {
                                        if ((disposable6 != null)) {
                                            disposable6.Dispose();
                                        }
                                    }
                                }
                                if ((nullable8 != null)) {
                                    result.u_workspot_chara = nullable8;
                                }
                            }
                            else {
                                if ((id == "item_save_info")) {
                                    Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable9 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                    if ((unpacker.Read() == false)) {
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) 
                                                && (unpacker.IsMapHeader == false))) {
                                        nullable9 = this._serializer2.UnpackFrom(unpacker);
                                    }
                                    else {
                                        global::MsgPack.Unpacker disposable7 = default(global::MsgPack.Unpacker);
                                        disposable7 = unpacker.ReadSubtree();
                                        try {
                                            nullable9 = this._serializer2.UnpackFrom(disposable7);
                                        }
                                        finally {
                                            if ((disposable7 != null)) {
                                                disposable7.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable9 != null)) {
                                        result.item_save_info = nullable9;
                                    }
                                }
                                else {
                                    if ((id == "injustice_flag")) {
                                        int? nullable10 = default(int?);
                                        nullable10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Work.End.Response.Main), "Int32 injustice_flag");
                                        if (nullable10.HasValue) {
                                            result.injustice_flag = nullable10.Value;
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
