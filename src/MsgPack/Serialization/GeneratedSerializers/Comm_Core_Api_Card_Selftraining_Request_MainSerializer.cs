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
    public class Comm_Core_Api_Card_Selftraining_Request_MainSerializer : MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Card.Selftraining.Request.Main> {
        
        private MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        private MsgPack.Serialization.MessagePackSerializer<long> _serializer1;
        
        private MsgPack.Serialization.MessagePackSerializer<long[]> _serializer2;
        
        private MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[]> _serializer3;
        
        public Comm_Core_Api_Card_Selftraining_Request_MainSerializer(MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<long>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<long[]>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[]>(schema3);
        }
        
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.Card.Selftraining.Request.Main objectTree) {
            packer.PackMapHeader(3);
            this._serializer0.PackTo(packer, "base_card_no");
            this._serializer1.PackTo(packer, objectTree.base_card_no);
            this._serializer0.PackTo(packer, "material_card_list");
            this._serializer2.PackTo(packer, objectTree.material_card_list);
            this._serializer0.PackTo(packer, "material_card_material_list");
            this._serializer3.PackTo(packer, objectTree.material_card_material_list);
        }
        
        protected override Comm.Core.Api.Card.Selftraining.Request.Main UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.Card.Selftraining.Request.Main result = default(Comm.Core.Api.Card.Selftraining.Request.Main);
            result = new Comm.Core.Api.Card.Selftraining.Request.Main();
            if (unpacker.IsArrayHeader) {
                int nullCheckBitFlag = 0;
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<long> nullable = default(System.Nullable<long>);
                if ((nullCheckBitFlag < itemsCount)) {
                    nullable = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Selftraining.Request.Main), "Int64 base_card_no");
                }
                if (nullable.HasValue) {
                    result.base_card_no = nullable.Value;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                long[] nullable0 = default(long[]);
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
                    result.material_card_list = nullable0;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
                Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[] nullable1 = default(Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[]);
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
                    result.material_card_material_list = nullable1;
                }
                nullCheckBitFlag = (nullCheckBitFlag + 1);
            }
            else {
                int itemsCount = 0;
                itemsCount = MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string memberName = default(string);
                    string name = default(string);
                    name = MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Card.Selftraining.Request.Main), "MemberName");
                    if ((name != null)) {
                        memberName = name;
                    }
                    else {
                        throw MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "material_card_material_list")) {
                        Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[] nullable = default(Comm.Core.Api.Card.Selftraining.Request.MaterialCardMaterialList.MaterialCardMaterialListObject[]);
                        if ((unpacker.Read() == false)) {
                            throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                            nullable = this._serializer3.UnpackFrom(unpacker);
                        }
                        else {
                            MsgPack.Unpacker subtreeUnpacker1 = default(MsgPack.Unpacker);
                            subtreeUnpacker1 = unpacker.ReadSubtree();
                            try {
                                nullable = this._serializer3.UnpackFrom(subtreeUnpacker1);
                            }
                            finally {
                                if ((subtreeUnpacker1 != null)) {
                                    subtreeUnpacker1.Dispose();
                                }
                            }
                        }
                        if ((nullable != null)) {
                            result.material_card_material_list = nullable;
                        }
                    }
                    else {
                        if ((memberName == "material_card_list")) {
                            long[] nullable0 = default(long[]);
                            if ((unpacker.Read() == false)) {
                                throw MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                            }
                            if (((unpacker.IsArrayHeader == false) && (unpacker.IsMapHeader == false))) {
                                nullable0 = this._serializer2.UnpackFrom(unpacker);
                            }
                            else {
                                MsgPack.Unpacker subtreeUnpacker2 = default(MsgPack.Unpacker);
                                subtreeUnpacker2 = unpacker.ReadSubtree();
                                try {
                                    nullable0 = this._serializer2.UnpackFrom(subtreeUnpacker2);
                                }
                                finally {
                                    if ((subtreeUnpacker2 != null)) {
                                        subtreeUnpacker2.Dispose();
                                    }
                                }
                            }
                            if ((nullable0 != null)) {
                                result.material_card_list = nullable0;
                            }
                        }
                        else {
                            if ((memberName == "base_card_no")) {
                                System.Nullable<long> nullable1 = default(System.Nullable<long>);
                                nullable1 = MsgPack.Serialization.UnpackHelpers.UnpackNullableInt64Value(unpacker, typeof(Comm.Core.Api.Card.Selftraining.Request.Main), "Int64 base_card_no");
                                if (nullable1.HasValue) {
                                    result.base_card_no = nullable1.Value;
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
