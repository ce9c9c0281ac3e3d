namespace MsgPack.Serialization.GeneratedSerializers {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Performance_Support_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Performance.Support.Response.Main> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]> _serializer1;
        public Comm_Core_Api_Performance_Support_Response_MainSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]>(schema1);
        }

        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Performance.Support.Response.Main objectTree) {
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "friend_list");
            this._serializer1.PackTo(packer, objectTree.friend_list);
            this._serializer0.PackTo(packer, "guest_list");
            this._serializer1.PackTo(packer, objectTree.guest_list);
        }

        protected override Comm.Core.Api.Performance.Support.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Performance.Support.Response.Main result = default(Comm.Core.Api.Performance.Support.Response.Main);
            result = new Comm.Core.Api.Performance.Support.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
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
                    result.friend_list = nullable0;
                }
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((1 < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) 
                                && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer1.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.guest_list = nullable1;
                }
            }
            else {
                int count = default(int);
                count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < count); i = (i + 1)) {
                    string id = default(string);
                    string nullable2 = default(string);
                    nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Performance.Support.Response.Main), "MemberName");
                    if ((nullable2 != null)) {
                        id = nullable2;
                    }
                    else {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((id == "guest_list")) {
                        Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable3 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                        if ((unpacker.Read() == false)) {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) 
                                    && (unpacker.IsMapHeader == false))) {
                            nullable3 = this._serializer1.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
                            disposable2 = unpacker.ReadSubtree();
                            try {
                                nullable3 = this._serializer1.UnpackFrom(disposable2);
                            }
                            finally {
                                if ((disposable2 != null)) {
                                    disposable2.Dispose();
                                }
                            }
                        }
                        if ((nullable3 != null)) {
                            result.guest_list = nullable3;
                        }
                    }
                    else {
                        if ((id == "friend_list")) {
                            Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable4 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                            if ((unpacker.Read() == false)) {
                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) 
                                        && (unpacker.IsMapHeader == false))) {
                                nullable4 = this._serializer1.UnpackFrom(unpacker);
                            }
                            else {
                                global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
                                disposable3 = unpacker.ReadSubtree();
                                try {
                                    nullable4 = this._serializer1.UnpackFrom(disposable3);
                                }
                                finally {
                                    if ((disposable3 != null)) {
                                        disposable3.Dispose();
                                    }
                                }
                            }
                            if ((nullable4 != null)) {
                                result.friend_list = nullable4;
                            }
                        }
                        else {
                            unpacker.Skip();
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
