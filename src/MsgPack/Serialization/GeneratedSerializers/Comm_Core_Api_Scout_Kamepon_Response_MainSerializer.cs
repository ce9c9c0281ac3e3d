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
    public class Comm_Core_Api_Scout_Kamepon_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Scout.Kamepon.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer3;
        
        public Comm_Core_Api_Scout_Kamepon_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Scout.Kamepon.Response.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "complete_flag");
            this._serializer1.PackTo(packer, objectTree.complete_flag);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer2.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "kamepon");
            this._serializer3.PackTo(packer, objectTree.kamepon);
        }
        
        protected override Comm.Core.Api.Scout.Kamepon.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Scout.Kamepon.Response.Main result = default(Comm.Core.Api.Scout.Kamepon.Response.Main);
            result = new Comm.Core.Api.Scout.Kamepon.Response.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable = default(System.Nullable<int>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Scout.Kamepon.Response.Main), "Int32 complete_flag");
                }
                if (nullable.HasValue) {
                    result.complete_flag = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable0 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable0 = this._serializer2.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker = default(MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try {
                            nullable0 = this._serializer2.UnpackFrom(subtreeUnpacker);
                        }
                        finally {
                            if ((subtreeUnpacker != null)) {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                if ((nullable0 != null)) {
                    result.item_save_info = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable1 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                        subtreeUnpacker0 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer3.UnpackFrom(subtreeUnpacker0);
                        }
                        finally {
                            if ((subtreeUnpacker0 != null)) {
                                subtreeUnpacker0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.kamepon = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Scout.Kamepon.Response.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "complete_flag")) {
                        System.Nullable<int> nullable = default(System.Nullable<int>);
                        nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Scout.Kamepon.Response.Main), "Int32 complete_flag");
                        if (nullable.HasValue) {
                            result.complete_flag = nullable.Value;
                        }
                    }
                    else {
                        if ((memberName == "kamepon")) {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable0 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false)) {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                nullable0 = this._serializer3.UnpackFrom(unpacker);
                            }
                            else {
                                MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                                subtreeUnpacker1 = unpacker.ReadSubtree();
                                try {
                                    nullable0 = this._serializer3.UnpackFrom(subtreeUnpacker1);
                                }
                                finally {
                                    if ((subtreeUnpacker1 != null)) {
                                        subtreeUnpacker1.Dispose();
                                    }
                                }
                            }
                            if ((nullable0 != null)) {
                                result.kamepon = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "item_save_info")) {
                                Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                if ((unpacker.Read() == false)) {
                                    throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                    nullable1 = this._serializer2.UnpackFrom(unpacker);
                                }
                                else {
                                    MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
                                    subtreeUnpacker2 = unpacker.ReadSubtree();
                                    try {
                                        nullable1 = this._serializer2.UnpackFrom(subtreeUnpacker2);
                                    }
                                    finally {
                                        if ((subtreeUnpacker2 != null)) {
                                            subtreeUnpacker2.Dispose();
                                        }
                                    }
                                }
                                if ((nullable1 != null)) {
                                    result.item_save_info = nullable1;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
