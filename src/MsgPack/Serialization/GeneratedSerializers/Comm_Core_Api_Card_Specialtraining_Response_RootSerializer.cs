namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using System.Diagnostics.CodeAnalysis;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuild" +
        "er", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Card_Specialtraining_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Card.Specialtraining.Response.Root> {
        
        private MessagePackSerializer<string> _serializer0;
        
        private MessagePackSerializer<Comm.Core.Api.Card.Specialtraining.Response.Main> _serializer1;
        
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Card_Specialtraining_Response_RootSerializer(SerializationContext context) : 
                base(context) {
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Card.Specialtraining.Response.Main>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Specialtraining.Response.Root objectTree) {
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
        
        protected override Comm.Core.Api.Card.Specialtraining.Response.Root UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Specialtraining.Response.Root result = default(Comm.Core.Api.Card.Specialtraining.Response.Root);
            result = new Comm.Core.Api.Card.Specialtraining.Response.Root();
            if (unpacker.IsArrayHeader) {
                int itemsCount0 = default(int);
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                if ((0 < itemsCount0)) {
                    Comm.Core.Api.Card.Specialtraining.Response.Main unpackHelper0 = default(Comm.Core.Api.Card.Specialtraining.Response.Main);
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
                        result.body = unpackHelper0;
                    }
                }
                if ((1 < itemsCount0)) {
                    string unpackHelper1 = default(string);
                    unpackHelper1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String dialog_message");
                    if ((unpackHelper1 != null)) {
                        result.dialog_message = unpackHelper1;
                    }
                }
                if ((2 < itemsCount0)) {
                    string unpackHelper2 = default(string);
                    unpackHelper2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String error_message");
                    if ((unpackHelper2 != null)) {
                        result.error_message = unpackHelper2;
                    }
                }
                if ((3 < itemsCount0)) {
                    string unpackHelper3 = default(string);
                    unpackHelper3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String exception_file");
                    if ((unpackHelper3 != null)) {
                        result.exception_file = unpackHelper3;
                    }
                }
                if ((4 < itemsCount0)) {
                    System.Nullable<int> nullable0 = default(System.Nullable<int>);
                    nullable0 = new System.Nullable<int>();
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "Int32 exception_line");
                    if (nullable0.HasValue) {
                        result.exception_line = nullable0.Value;
                    }
                }
                if ((5 < itemsCount0)) {
                    string unpackHelper4 = default(string);
                    unpackHelper4 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String execute_date");
                    if ((unpackHelper4 != null)) {
                        result.execute_date = unpackHelper4;
                    }
                }
                if ((6 < itemsCount0)) {
                    string unpackHelper5 = default(string);
                    unpackHelper5 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String reason_phrase");
                    if ((unpackHelper5 != null)) {
                        result.reason_phrase = unpackHelper5;
                    }
                }
                if ((7 < itemsCount0)) {
                    System.Nullable<int> nullable1 = default(System.Nullable<int>);
                    nullable1 = new System.Nullable<int>();
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "Int32 status_code");
                    if (nullable1.HasValue) {
                        result.status_code = nullable1.Value;
                    }
                }
            }
            else {
                int memberCount0 = default(int);
                memberCount0 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount0); i = (i + 1)) {
                    string key0 = default(string);
                    string unpackHelper6 = default(string);
                    unpackHelper6 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "MemberName");
                    if ((unpackHelper6 != null)) {
                        key0 = unpackHelper6;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "status_code")) {
                        System.Nullable<int> nullable2 = default(System.Nullable<int>);
                        nullable2 = new System.Nullable<int>();
                        nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "Int32 status_code");
                        if (nullable2.HasValue) {
                            result.status_code = nullable2.Value;
                        }
                    }
                    else {
                        if ((key0 == "reason_phrase")) {
                            string unpackHelper7 = default(string);
                            unpackHelper7 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String reason_phrase");
                            if ((unpackHelper7 != null)) {
                                result.reason_phrase = unpackHelper7;
                            }
                        }
                        else {
                            if ((key0 == "execute_date")) {
                                string unpackHelper8 = default(string);
                                unpackHelper8 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String execute_date");
                                if ((unpackHelper8 != null)) {
                                    result.execute_date = unpackHelper8;
                                }
                            }
                            else {
                                if ((key0 == "exception_line")) {
                                    System.Nullable<int> nullable3 = default(System.Nullable<int>);
                                    nullable3 = new System.Nullable<int>();
                                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "Int32 exception_line");
                                    if (nullable3.HasValue) {
                                        result.exception_line = nullable3.Value;
                                    }
                                }
                                else {
                                    if ((key0 == "exception_file")) {
                                        string unpackHelper9 = default(string);
                                        unpackHelper9 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String exception_file");
                                        if ((unpackHelper9 != null)) {
                                            result.exception_file = unpackHelper9;
                                        }
                                    }
                                    else {
                                        if ((key0 == "error_message")) {
                                            string unpackHelper10 = default(string);
                                            unpackHelper10 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String error_message");
                                            if ((unpackHelper10 != null)) {
                                                result.error_message = unpackHelper10;
                                            }
                                        }
                                        else {
                                            if ((key0 == "dialog_message")) {
                                                string unpackHelper11 = default(string);
                                                unpackHelper11 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Specialtraining.Response.Root), "System.String dialog_message");
                                                if ((unpackHelper11 != null)) {
                                                    result.dialog_message = unpackHelper11;
                                                }
                                            }
                                            else {
                                                if ((key0 == "body")) {
                                                    Comm.Core.Api.Card.Specialtraining.Response.Main unpackHelper12 = default(Comm.Core.Api.Card.Specialtraining.Response.Main);
                                                    if (unpacker.Read()) {
                                                        if ((unpacker.IsArrayHeader || unpacker.IsMapHeader)) {
                                                            MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                                            subtreeUnpacker1 = unpacker.ReadSubtree();
                                                            try {
                                                                unpackHelper12 = this._serializer1.UnpackFrom(subtreeUnpacker1);
                                                            }
                                                            finally {
                                                                if ((subtreeUnpacker1 != null)) {
                                                                    subtreeUnpacker1.Dispose();
                                                                }
                                                            }
                                                        }
                                                        else {
                                                            unpackHelper12 = this._serializer1.UnpackFrom(unpacker);
                                                        }
                                                    }
                                                    else {
                                                        throw SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if ((unpackHelper12 != null)) {
                                                        result.body = unpackHelper12;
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
            return whenFalse;
        }
    }
}
