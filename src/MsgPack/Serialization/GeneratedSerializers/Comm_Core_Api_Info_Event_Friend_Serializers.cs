namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Event_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Event.Response.Root> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Event.Response.Main> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Info_Event_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Info.Event.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }

        protected override void PackToCore(
                    MsgPack.Packer packer, 
                    Comm.Core.Api.Info.Event.Response.Root objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "body");
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }

        protected override Comm.Core.Api.Info.Event.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Event.Response.Root result = default(Comm.Core.Api.Info.Event.Response.Root);
            result = new Comm.Core.Api.Info.Event.Response.Root();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Info.Event.Response.Main v0 = default(Comm.Core.Api.Info.Event.Response.Main);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable = default(MsgPack.Unpacker);
                        disposable = unpacker.ReadSubtree();
                        try {
                            v0 = this._serializer1.UnpackFrom(disposable);
                        }
                        finally {
                            if ((disposable != null)) {
                                disposable.Dispose();
                            }
                        }
                    }
                }
                if ((v0 != null)) {
                    result.body = v0;
                }
                itemsCount = (itemsCount + 1);
                string v1 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "System.String dialog_message");
                }
                if ((v1 != null)) {
                    result.dialog_message = v1;
                }
                itemsCount = (itemsCount + 1);
                string v2 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "System.String error_message");
                }
                if ((v2 != null)) {
                    result.error_message = v2;
                }
                itemsCount = (itemsCount + 1);
                string v3 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "System.String exception_file");
                }
                if ((v3 != null)) {
                    result.exception_file = v3;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> v4 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    v4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "Int32 exception_line");
                }
                if (v4.HasValue) {
                    result.exception_line = v4.Value;
                }
                itemsCount = (itemsCount + 1);
                string v5 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "System.String execute_date");
                }
                if ((v5 != null)) {
                    result.execute_date = v5;
                }
                itemsCount = (itemsCount + 1);
                string v6 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "System.String reason_phrase");
                }
                if ((v6 != null)) {
                    result.reason_phrase = v6;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> v7 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    v7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "Int32 status_code");
                }
                if (v7.HasValue) {
                    result.status_code = v7.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount1 = 0;
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string memberName = default(string);
                    string v8 = default(string);
                    v8 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                            "MemberName");
                    if ((v8 != null)) {
                        memberName = v8;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "status_code")) {
                        System.Nullable<int> v9 = default(System.Nullable<int>);
                        v9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                                unpacker, 
                                typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                "Int32 status_code");
                        if (v9.HasValue) {
                            result.status_code = v9.Value;
                        }
                    }
                    else {
                        if ((memberName == "reason_phrase")) {
                            string v10 = default(string);
                            v10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                    unpacker, 
                                    typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                    "System.String reason_phrase");
                            if ((v10 != null)) {
                                result.reason_phrase = v10;
                            }
                        }
                        else {
                            if ((memberName == "execute_date")) {
                                string v11 = default(string);
                                v11 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                        unpacker, 
                                        typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                        "System.String execute_date");
                                if ((v11 != null)) {
                                    result.execute_date = v11;
                                }
                            }
                            else {
                                if ((memberName == "exception_line")) {
                                    System.Nullable<int> v12 = default(System.Nullable<int>);
                                    v12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                                            unpacker, 
                                            typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                            "Int32 exception_line");
                                    if (v12.HasValue) {
                                        result.exception_line = v12.Value;
                                    }
                                }
                                else {
                                    if ((memberName == "exception_file")) {
                                        string v13 = default(string);
                                        v13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                unpacker, 
                                                typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                                "System.String exception_file");
                                        if ((v13 != null)) {
                                            result.exception_file = v13;
                                        }
                                    }
                                    else {
                                        if ((memberName == "error_message")) {
                                            string v14 = default(string);
                                            v14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                    unpacker, 
                                                    typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                                    "System.String error_message");
                                            if ((v14 != null)) {
                                                result.error_message = v14;
                                            }
                                        }
                                        else {
                                            if ((memberName == "dialog_message")) {
                                                string v15 = default(string);
                                                v15 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                        unpacker, 
                                                        typeof(Comm.Core.Api.Info.Event.Response.Root), 
                                                        "System.String dialog_message");
                                                if ((v15 != null)) {
                                                    result.dialog_message = v15;
                                                }
                                            }
                                            else {
                                                if ((memberName == "body")) {
                                                    Comm.Core.Api.Info.Event.Response.Main v16 = default(Comm.Core.Api.Info.Event.Response.Main);
                                                    if ((unpacker.Read() == false)) {
                                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader != true) 
                                                                && (unpacker.IsMapHeader != true))) {
                                                        v16 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        MsgPack.Unpacker disposable0 = default(MsgPack.Unpacker);
                                                        disposable0 = unpacker.ReadSubtree();
                                                        try {
                                                            v16 = this._serializer1.UnpackFrom(disposable0);
                                                        }
                                                        finally {
                                                            if ((disposable0 != null)) {
                                                                disposable0.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((v16 != null)) {
                                                        result.body = v16;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Friend_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Friend.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Info_Friend_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }

        protected override void PackToCore(
                    MsgPack.Packer packer, 
                    Comm.Core.Api.Info.Friend.Request.Main objectTree) {
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "all_flag");
            this._serializer1.PackTo(packer, objectTree.all_flag);
        }

        protected override Comm.Core.Api.Info.Friend.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Friend.Request.Main result = default(Comm.Core.Api.Info.Friend.Request.Main);
            result = new Comm.Core.Api.Info.Friend.Request.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> v0 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    v0 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Request.Main), 
                            "Int32 all_flag");
                }
                if (v0.HasValue) {
                    result.all_flag = v0.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount1 = 0;
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string memberName = default(string);
                    string v1 = default(string);
                    v1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Request.Main), 
                            "MemberName");
                    if ((v1 != null)) {
                        memberName = v1;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "all_flag")) {
                        System.Nullable<int> v2 = default(System.Nullable<int>);
                        v2 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                                unpacker, 
                                typeof(Comm.Core.Api.Info.Friend.Request.Main), 
                                "Int32 all_flag");
                        if (v2.HasValue) {
                            result.all_flag = v2.Value;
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
            else {
                return whenFalse;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Friend_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Friend.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]> _serializer1;
        
        public Comm_Core_Api_Info_Friend_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]>(schema1);
        }

        protected override void PackToCore(
                    MsgPack.Packer packer, 
                    Comm.Core.Api.Info.Friend.Response.Main objectTree) {
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "friend_accept_list");
            this._serializer1.PackTo(packer, objectTree.friend_accept_list);
            this._serializer0.PackTo(packer, "friend_accept_list_date");
            this._serializer0.PackTo(packer, objectTree.friend_accept_list_date);
            this._serializer0.PackTo(packer, "friend_list");
            this._serializer1.PackTo(packer, objectTree.friend_list);
            this._serializer0.PackTo(packer, "friend_list_date");
            this._serializer0.PackTo(packer, objectTree.friend_list_date);
            this._serializer0.PackTo(packer, "friend_request_list");
            this._serializer1.PackTo(packer, objectTree.friend_request_list);
            this._serializer0.PackTo(packer, "guest_list");
            this._serializer1.PackTo(packer, objectTree.guest_list);
        }

        protected override Comm.Core.Api.Info.Friend.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Friend.Response.Main result = default(Comm.Core.Api.Info.Friend.Response.Main);
            result = new Comm.Core.Api.Info.Friend.Response.Main();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v0 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable = default(MsgPack.Unpacker);
                        disposable = unpacker.ReadSubtree();
                        try {
                            v0 = this._serializer1.UnpackFrom(disposable);
                        }
                        finally {
                            if ((disposable != null)) {
                                disposable.Dispose();
                            }
                        }
                    }
                }
                if ((v0 != null)) {
                    result.friend_accept_list = v0;
                }
                itemsCount = (itemsCount + 1);
                string v1 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Main), 
                            "System.String friend_accept_list_date");
                }
                if ((v1 != null)) {
                    result.friend_accept_list_date = v1;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v2 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v2 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable0 = default(MsgPack.Unpacker);
                        disposable0 = unpacker.ReadSubtree();
                        try {
                            v2 = this._serializer1.UnpackFrom(disposable0);
                        }
                        finally {
                            if ((disposable0 != null)) {
                                disposable0.Dispose();
                            }
                        }
                    }
                }
                if ((v2 != null)) {
                    result.friend_list = v2;
                }
                itemsCount = (itemsCount + 1);
                string v3 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Main), 
                            "System.String friend_list_date");
                }
                if ((v3 != null)) {
                    result.friend_list_date = v3;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v4 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v4 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable1 = default(MsgPack.Unpacker);
                        disposable1 = unpacker.ReadSubtree();
                        try {
                            v4 = this._serializer1.UnpackFrom(disposable1);
                        }
                        finally {
                            if ((disposable1 != null)) {
                                disposable1.Dispose();
                            }
                        }
                    }
                }
                if ((v4 != null)) {
                    result.friend_request_list = v4;
                }
                itemsCount = (itemsCount + 1);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v5 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(5);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v5 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable2 = default(MsgPack.Unpacker);
                        disposable2 = unpacker.ReadSubtree();
                        try {
                            v5 = this._serializer1.UnpackFrom(disposable2);
                        }
                        finally {
                            if ((disposable2 != null)) {
                                disposable2.Dispose();
                            }
                        }
                    }
                }
                if ((v5 != null)) {
                    result.guest_list = v5;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount1 = 0;
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string memberName = default(string);
                    string v6 = default(string);
                    v6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Main), 
                            "MemberName");
                    if ((v6 != null)) {
                        memberName = v6;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "guest_list")) {
                        Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v7 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                        if ((unpacker.Read() == false)) {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader != true) 
                                    && (unpacker.IsMapHeader != true))) {
                            v7 = this._serializer1.UnpackFrom(unpacker);
                        }
                        else {
                            MsgPack.Unpacker disposable3 = default(MsgPack.Unpacker);
                            disposable3 = unpacker.ReadSubtree();
                            try {
                                v7 = this._serializer1.UnpackFrom(disposable3);
                            }
                            finally {
                                if ((disposable3 != null)) {
                                    disposable3.Dispose();
                                }
                            }
                        }
                        if ((v7 != null)) {
                            result.guest_list = v7;
                        }
                    }
                    else {
                        if ((memberName == "friend_request_list")) {
                            Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v8 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                            if ((unpacker.Read() == false)) {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader != true) 
                                        && (unpacker.IsMapHeader != true))) {
                                v8 = this._serializer1.UnpackFrom(unpacker);
                            }
                            else {
                                MsgPack.Unpacker disposable4 = default(MsgPack.Unpacker);
                                disposable4 = unpacker.ReadSubtree();
                                try {
                                    v8 = this._serializer1.UnpackFrom(disposable4);
                                }
                                finally {
                                    if ((disposable4 != null)) {
                                        disposable4.Dispose();
                                    }
                                }
                            }
                            if ((v8 != null)) {
                                result.friend_request_list = v8;
                            }
                        }
                        else {
                            if ((memberName == "friend_list_date")) {
                                string v9 = default(string);
                                v9 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                        unpacker, 
                                        typeof(Comm.Core.Api.Info.Friend.Response.Main), 
                                        "System.String friend_list_date");
                                if ((v9 != null)) {
                                    result.friend_list_date = v9;
                                }
                            }
                            else {
                                if ((memberName == "friend_list")) {
                                    Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v10 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                                    if ((unpacker.Read() == false)) {
                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader != true) 
                                                && (unpacker.IsMapHeader != true))) {
                                        v10 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else {
                                        MsgPack.Unpacker disposable5 = default(MsgPack.Unpacker);
                                        disposable5 = unpacker.ReadSubtree();
                                        try {
                                            v10 = this._serializer1.UnpackFrom(disposable5);
                                        }
                                        finally {
                                            if ((disposable5 != null)) {
                                                disposable5.Dispose();
                                            }
                                        }
                                    }
                                    if ((v10 != null)) {
                                        result.friend_list = v10;
                                    }
                                }
                                else {
                                    if ((memberName == "friend_accept_list_date")) {
                                        string v11 = default(string);
                                        v11 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                unpacker, 
                                                typeof(Comm.Core.Api.Info.Friend.Response.Main), 
                                                "System.String friend_accept_list_date");
                                        if ((v11 != null)) {
                                            result.friend_accept_list_date = v11;
                                        }
                                    }
                                    else {
                                        if ((memberName == "friend_accept_list")) {
                                            Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] v12 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                                            if ((unpacker.Read() == false)) {
                                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader != true) 
                                                        && (unpacker.IsMapHeader != true))) {
                                                v12 = this._serializer1.UnpackFrom(unpacker);
                                            }
                                            else {
                                                MsgPack.Unpacker disposable6 = default(MsgPack.Unpacker);
                                                disposable6 = unpacker.ReadSubtree();
                                                try {
                                                    v12 = this._serializer1.UnpackFrom(disposable6);
                                                }
                                                finally {
                                                    if ((disposable6 != null)) {
                                                        disposable6.Dispose();
                                                    }
                                                }
                                            }
                                            if ((v12 != null)) {
                                                result.friend_accept_list = v12;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Friend_Response_RootSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Friend.Response.Root> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Info.Friend.Response.Main> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Info_Friend_Response_RootSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Info.Friend.Response.Main>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }

        protected override void PackToCore(
                    MsgPack.Packer packer, 
                    Comm.Core.Api.Info.Friend.Response.Root objectTree) {
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "body");
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }

        protected override Comm.Core.Api.Info.Friend.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Info.Friend.Response.Root result = default(Comm.Core.Api.Info.Friend.Response.Root);
            result = new Comm.Core.Api.Info.Friend.Response.Root();
            if (unpacker.IsArrayHeader) {
                int itemsCount = 0;
                int itemsCount0 = 0;
                itemsCount0 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Info.Friend.Response.Main v0 = default(Comm.Core.Api.Info.Friend.Response.Main);
                if ((itemsCount < itemsCount0)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader != true) 
                                && (unpacker.IsMapHeader != true))) {
                        v0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker disposable = default(MsgPack.Unpacker);
                        disposable = unpacker.ReadSubtree();
                        try {
                            v0 = this._serializer1.UnpackFrom(disposable);
                        }
                        finally {
                            if ((disposable != null)) {
                                disposable.Dispose();
                            }
                        }
                    }
                }
                if ((v0 != null)) {
                    result.body = v0;
                }
                itemsCount = (itemsCount + 1);
                string v1 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v1 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "System.String dialog_message");
                }
                if ((v1 != null)) {
                    result.dialog_message = v1;
                }
                itemsCount = (itemsCount + 1);
                string v2 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v2 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "System.String error_message");
                }
                if ((v2 != null)) {
                    result.error_message = v2;
                }
                itemsCount = (itemsCount + 1);
                string v3 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v3 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "System.String exception_file");
                }
                if ((v3 != null)) {
                    result.exception_file = v3;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> v4 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    v4 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "Int32 exception_line");
                }
                if (v4.HasValue) {
                    result.exception_line = v4.Value;
                }
                itemsCount = (itemsCount + 1);
                string v5 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v5 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "System.String execute_date");
                }
                if ((v5 != null)) {
                    result.execute_date = v5;
                }
                itemsCount = (itemsCount + 1);
                string v6 = default(string);
                if ((itemsCount < itemsCount0)) {
                    v6 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "System.String reason_phrase");
                }
                if ((v6 != null)) {
                    result.reason_phrase = v6;
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> v7 = default(System.Nullable<int>);
                if ((itemsCount < itemsCount0)) {
                    v7 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "Int32 status_code");
                }
                if (v7.HasValue) {
                    result.status_code = v7.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount1 = 0;
                itemsCount1 = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string memberName = default(string);
                    string v8 = default(string);
                    v8 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                            unpacker, 
                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                            "MemberName");
                    if ((v8 != null)) {
                        memberName = v8;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "status_code")) {
                        System.Nullable<int> v9 = default(System.Nullable<int>);
                        v9 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                                unpacker, 
                                typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                "Int32 status_code");
                        if (v9.HasValue) {
                            result.status_code = v9.Value;
                        }
                    }
                    else {
                        if ((memberName == "reason_phrase")) {
                            string v10 = default(string);
                            v10 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                    unpacker, 
                                    typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                    "System.String reason_phrase");
                            if ((v10 != null)) {
                                result.reason_phrase = v10;
                            }
                        }
                        else {
                            if ((memberName == "execute_date")) {
                                string v11 = default(string);
                                v11 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                        unpacker, 
                                        typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                        "System.String execute_date");
                                if ((v11 != null)) {
                                    result.execute_date = v11;
                                }
                            }
                            else {
                                if ((memberName == "exception_line")) {
                                    System.Nullable<int> v12 = default(System.Nullable<int>);
                                    v12 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(
                                            unpacker, 
                                            typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                            "Int32 exception_line");
                                    if (v12.HasValue) {
                                        result.exception_line = v12.Value;
                                    }
                                }
                                else {
                                    if ((memberName == "exception_file")) {
                                        string v13 = default(string);
                                        v13 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                unpacker, 
                                                typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                                "System.String exception_file");
                                        if ((v13 != null)) {
                                            result.exception_file = v13;
                                        }
                                    }
                                    else {
                                        if ((memberName == "error_message")) {
                                            string v14 = default(string);
                                            v14 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                    unpacker, 
                                                    typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                                    "System.String error_message");
                                            if ((v14 != null)) {
                                                result.error_message = v14;
                                            }
                                        }
                                        else {
                                            if ((memberName == "dialog_message")) {
                                                string v15 = default(string);
                                                v15 = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(
                                                        unpacker, 
                                                        typeof(Comm.Core.Api.Info.Friend.Response.Root), 
                                                        "System.String dialog_message");
                                                if ((v15 != null)) {
                                                    result.dialog_message = v15;
                                                }
                                            }
                                            else {
                                                if ((memberName == "body")) {
                                                    Comm.Core.Api.Info.Friend.Response.Main v16 = default(Comm.Core.Api.Info.Friend.Response.Main);
                                                    if ((unpacker.Read() == false)) {
                                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader != true) 
                                                                && (unpacker.IsMapHeader != true))) {
                                                        v16 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else {
                                                        MsgPack.Unpacker disposable0 = default(MsgPack.Unpacker);
                                                        disposable0 = unpacker.ReadSubtree();
                                                        try {
                                                            v16 = this._serializer1.UnpackFrom(disposable0);
                                                        }
                                                        finally {
                                                            if ((disposable0 != null)) {
                                                                disposable0.Dispose();
                                                            }
                                                        }
                                                    }
                                                    if ((v16 != null)) {
                                                        result.body = v16;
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
