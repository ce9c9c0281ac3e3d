namespace MsgPack.Serialization.GeneratedSerializers {
    
    
    /// <summary>
    /// Internal implementation class of <see cref="T:MsgPack.Serialization.MessagePackSerializer`1"/>.
    /// </summary>
    /// <remarks>
    /// Do not use this type directly.
    /// This type and members are intended to be used by auto generated code.
    /// </remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Cancel_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Friend.Cancel.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Friend_Cancel_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Friend.Cancel.Response.Main objectTree) {
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "friend_list");
            this._serializer1.PackTo(packer, objectTree.friend_list);
            this._serializer0.PackTo(packer, "friend_list_date");
            this._serializer0.PackTo(packer, objectTree.friend_list_date);
            this._serializer0.PackTo(packer, "friend_request_list");
            this._serializer1.PackTo(packer, objectTree.friend_request_list);
            this._serializer0.PackTo(packer, "partial_failure_flag");
            this._serializer2.PackTo(packer, objectTree.partial_failure_flag);
        }
        
        protected override Comm.Core.Api.Friend.Cancel.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Friend.Cancel.Response.Main result = default(Comm.Core.Api.Friend.Cancel.Response.Main);
            result = new Comm.Core.Api.Friend.Cancel.Response.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable != null)) {
                    result.friend_list = nullable;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                string nullable0 = default(string);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable0 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Cancel.Response.Main), "System.String friend_list_date");
                }
                if ((nullable0 != null)) {
                    result.friend_list_date = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable1 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                        subtreeUnpacker0 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker0);
                        }
                        finally {
                            if ((subtreeUnpacker0 != null)) {
                                subtreeUnpacker0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.friend_request_list = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Cancel.Response.Main), "Int32 partial_failure_flag");
                }
                if (nullable2.HasValue) {
                    result.partial_failure_flag = nullable2.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Cancel.Response.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "partial_failure_flag")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Cancel.Response.Main), "Int32 partial_failure_flag");
                        if (nullable.HasValue) {
                            result.partial_failure_flag = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "friend_list")) {
                            Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                            if ((unpacker.Read() == false)) {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                nullable0 = this._serializer1.UnpackFrom(unpacker);
                            }
                            else {
                                MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                subtreeUnpacker1 = unpacker.ReadSubtree();
                                try {
                                    nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker1);
                                }
                                finally {
                                    if ((subtreeUnpacker1 != null)) {
                                        subtreeUnpacker1.Dispose();
                                    }
                                }
                            }
                            if ((nullable0 != null)) {
                                result.friend_list = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "friend_list_date")) {
                                string nullable1 = default(string);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Cancel.Response.Main), "System.String friend_list_date");
                                if ((nullable1 != null)) {
                                    result.friend_list_date = nullable1;
                                }
                            }
                            else {
                                if ((memberName == "friend_request_list")) {
                                    Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable2 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                                    if ((unpacker.Read() == false)) {
                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                        nullable2 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else {
                                        MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
                                        subtreeUnpacker2 = unpacker.ReadSubtree();
                                        try {
                                            nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker2);
                                        }
                                        finally {
                                            if ((subtreeUnpacker2 != null)) {
                                                subtreeUnpacker2.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable2 != null)) {
                                        result.friend_request_list = nullable2;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
