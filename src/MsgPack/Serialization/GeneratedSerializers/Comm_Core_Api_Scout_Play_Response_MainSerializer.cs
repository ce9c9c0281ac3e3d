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
    public class Comm_Core_Api_Scout_Play_Response_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Scout.Play.Response.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]> _serializer3;
        
        public Comm_Core_Api_Scout_Play_Response_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Scout.Play.Response.Main objectTree) {
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "bonus");
            this._serializer1.PackTo(packer, objectTree.bonus);
            this._serializer0.PackTo(packer, "item_save_info");
            this._serializer2.PackTo(packer, objectTree.item_save_info);
            this._serializer0.PackTo(packer, "scout");
            this._serializer1.PackTo(packer, objectTree.scout);
            this._serializer0.PackTo(packer, "ticket");
            this._serializer1.PackTo(packer, objectTree.ticket);
            this._serializer0.PackTo(packer, "u_scout_limited");
            this._serializer3.PackTo(packer, objectTree.u_scout_limited);
        }
        
        protected override Comm.Core.Api.Scout.Play.Response.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Scout.Play.Response.Main result = default(Comm.Core.Api.Scout.Play.Response.Main);
            result = new Comm.Core.Api.Scout.Play.Response.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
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
                    result.bonus = nullable;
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
                        MsgPack.Unpacker subtreeUnpacker0 = default(MsgPack.Unpacker);
                        subtreeUnpacker0 = unpacker.ReadSubtree();
                        try {
                            nullable0 = this._serializer2.UnpackFrom(subtreeUnpacker0);
                        }
                        finally {
                            if ((subtreeUnpacker0 != null)) {
                                subtreeUnpacker0.Dispose();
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
                        nullable1 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                        subtreeUnpacker1 = unpacker.ReadSubtree();
                        try {
                            nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker1);
                        }
                        finally {
                            if ((subtreeUnpacker1 != null)) {
                                subtreeUnpacker1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable1 != null)) {
                    result.scout = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable2 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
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
                }
                if ((nullable2 != null)) {
                    result.ticket = nullable2;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] nullable3 = default(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]);
                if ((nullCheckBitFlag < itemsCount)) {
                    if ((unpacker.Read() == false)) {
                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(4);
                    }
                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                        nullable3 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subtreeUnpacker3 = default(MsgPack.Unpacker);
                        subtreeUnpacker3 = unpacker.ReadSubtree();
                        try {
                            nullable3 = this._serializer3.UnpackFrom(subtreeUnpacker3);
                        }
                        finally {
                            if ((subtreeUnpacker3 != null)) {
                                subtreeUnpacker3.Dispose();
                            }
                        }
                    }
                }
                if ((nullable3 != null)) {
                    result.u_scout_limited = nullable3;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Scout.Play.Response.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "u_scout_limited")) {
                        Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[] nullable = default(Comm.Core.Api.GenericObjects.User.UScoutLimited.UScoutLimitedObject[]);
                        if ((unpacker.Read() == false)) {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                            nullable = this._serializer3.UnpackFrom(unpacker);
                        }
                        else {
                            MsgPack.Unpacker subtreeUnpacker4 = default(MsgPack.Unpacker);
                            subtreeUnpacker4 = unpacker.ReadSubtree();
                            try {
                                nullable = this._serializer3.UnpackFrom(subtreeUnpacker4);
                            }
                            finally {
                                if ((subtreeUnpacker4 != null)) {
                                    subtreeUnpacker4.Dispose();
                                }
                            }
                        }
                        if ((nullable != null)) {
                            result.u_scout_limited = nullable;
                        }
                    }
                    else {
                        if ((memberName == "bonus")) {
                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable0 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                            if ((unpacker.Read() == false)) {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                nullable0 = this._serializer1.UnpackFrom(unpacker);
                            }
                            else {
                                MsgPack.Unpacker subtreeUnpacker5 = default(MsgPack.Unpacker);
                                subtreeUnpacker5 = unpacker.ReadSubtree();
                                try {
                                    nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker5);
                                }
                                finally {
                                    if ((subtreeUnpacker5 != null)) {
                                        subtreeUnpacker5.Dispose();
                                    }
                                }
                            }
                            if ((nullable0 != null)) {
                                result.bonus = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "ticket")) {
                                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable1 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                if ((unpacker.Read() == false)) {
                                    throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                }
                                if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                    nullable1 = this._serializer1.UnpackFrom(unpacker);
                                }
                                else {
                                    MsgPack.Unpacker subtreeUnpacker6 = default(MsgPack.Unpacker);
                                    subtreeUnpacker6 = unpacker.ReadSubtree();
                                    try {
                                        nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker6);
                                    }
                                    finally {
                                        if ((subtreeUnpacker6 != null)) {
                                            subtreeUnpacker6.Dispose();
                                        }
                                    }
                                }
                                if ((nullable1 != null)) {
                                    result.ticket = nullable1;
                                }
                            }
                            else {
                                if ((memberName == "scout")) {
                                    Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable2 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                    if ((unpacker.Read() == false)) {
                                        throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                        nullable2 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else {
                                        MsgPack.Unpacker subtreeUnpacker7 = default(MsgPack.Unpacker);
                                        subtreeUnpacker7 = unpacker.ReadSubtree();
                                        try {
                                            nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker7);
                                        }
                                        finally {
                                            if ((subtreeUnpacker7 != null)) {
                                                subtreeUnpacker7.Dispose();
                                            }
                                        }
                                    }
                                    if ((nullable2 != null)) {
                                        result.scout = nullable2;
                                    }
                                }
                                else {
                                    if ((memberName == "item_save_info")) {
                                        Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable3 = default(Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
                                        if ((unpacker.Read() == false)) {
                                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                        }
                                        if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                            nullable3 = this._serializer2.UnpackFrom(unpacker);
                                        }
                                        else {
                                            MsgPack.Unpacker subtreeUnpacker8 = default(MsgPack.Unpacker);
                                            subtreeUnpacker8 = unpacker.ReadSubtree();
                                            try {
                                                nullable3 = this._serializer2.UnpackFrom(subtreeUnpacker8);
                                            }
                                            finally {
                                                if ((subtreeUnpacker8 != null)) {
                                                    subtreeUnpacker8.Dispose();
                                                }
                                            }
                                        }
                                        if ((nullable3 != null)) {
                                            result.item_save_info = nullable3;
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
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
}
