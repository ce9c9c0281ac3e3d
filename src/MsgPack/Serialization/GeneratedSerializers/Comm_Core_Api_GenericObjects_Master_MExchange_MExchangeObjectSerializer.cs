namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    
    
    /// <summary>
    /// Concrete serializer implementation for Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MExchange_MExchangeObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject> {
        private MessagePackSerializer<string> _serializer0;
        private MessagePackSerializer<int> _serializer1;
        private MessagePackSerializer<uint> _serializer2;
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer3;
        
        #region Constructor.

        /// <summary>
        /// Initializes a new instance of the Comm_Core_Api_GenericObjects_Master_MExchange_MExchangeObjectSerializer class.
        /// </summary>
        /// <param name="context">Serialization context.</param>
        public Comm_Core_Api_GenericObjects_Master_MExchange_MExchangeObjectSerializer(SerializationContext context) : 
                base(context) {
            MsgPack.Serialization.PolymorphismSchema schema0 = default(MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            MsgPack.Serialization.PolymorphismSchema schema1 = default(MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            MsgPack.Serialization.PolymorphismSchema schema2 = default(MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
            MsgPack.Serialization.PolymorphismSchema schema3 = default(MsgPack.Serialization.PolymorphismSchema);
            schema3 = null;
            this._serializer3 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema3);
        }
        #endregion
        
        /// <summary>
        /// Pack specified value into specified packer.
        /// </summary>
        /// <param name="packer">The packer. Must not be null.</param>
        /// <param name="objectTree">The pack target. May be null.</param>
        protected override void PackToCore(MsgPack.Packer packer, Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject objectTree) {
            packer.PackMapHeader(10);
            this._serializer0.PackTo(packer, "ed_date");
            this._serializer0.PackTo(packer, objectTree.ed_date);
            this._serializer0.PackTo(packer, "exchange_category");
            this._serializer1.PackTo(packer, objectTree.exchange_category);
            this._serializer0.PackTo(packer, "exchange_explanation_id");
            this._serializer2.PackTo(packer, objectTree.exchange_explanation_id);
            this._serializer0.PackTo(packer, "exchange_id");
            this._serializer1.PackTo(packer, objectTree.exchange_id);
            this._serializer0.PackTo(packer, "exchange_type");
            this._serializer1.PackTo(packer, objectTree.exchange_type);
            this._serializer0.PackTo(packer, "from");
            this._serializer3.PackTo(packer, objectTree.from);
            this._serializer0.PackTo(packer, "max_count");
            this._serializer1.PackTo(packer, objectTree.max_count);
            this._serializer0.PackTo(packer, "monthly_reset_flag");
            this._serializer1.PackTo(packer, objectTree.monthly_reset_flag);
            this._serializer0.PackTo(packer, "sort_no");
            this._serializer2.PackTo(packer, objectTree.sort_no);
            this._serializer0.PackTo(packer, "to");
            this._serializer3.PackTo(packer, objectTree.to);
        }
        
        /// <summary>
        /// Unpack value from specified unpacker.
        /// </summary>
        /// <param name="unpacker">The unpacker. Must not be null.</param>
        /// <returns>Unpacked value.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject UnpackFromCore(MsgPack.Unpacker unpacker) {
            Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject result = default(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject);
            result = new Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject();
            if (unpacker.IsArrayHeader) {
                int nth0 = 0;
                int itemsCount0 = 0;
                itemsCount0 = UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                nullable0 = null;
                if ((nth0 < itemsCount0)) {
                    nullable0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "System.String ed_date");
                }
                if ((nullable0 != null)) {
                    result.ed_date = nullable0;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_category");
                }
                if (nullable1.HasValue) {
                    result.exchange_category = nullable1.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<uint> nullable2 = default(System.Nullable<uint>);
                nullable2 = new System.Nullable<uint>();
                if ((nth0 < itemsCount0)) {
                    nullable2 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "UInt32 exchange_explanation_id");
                }
                if (nullable2.HasValue) {
                    result.exchange_explanation_id = nullable2.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_id");
                }
                if (nullable3.HasValue) {
                    result.exchange_id = nullable3.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_type");
                }
                if (nullable4.HasValue) {
                    result.exchange_type = nullable4.Value;
                }
                nth0 = (nth0 + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable5 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                nullable5 = null;
                if ((nth0 < itemsCount0)) {
                    // Deserialize/.ctor
                    if (!unpacker.Read()) {
                        throw SerializationExceptions.NewMissingItem(5);
                    }
                    if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader)) {
                        nullable5 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker0 = default(global::MsgPack.Unpacker);
                        subtreeUnpacker0 = unpacker.ReadSubtree();
                        try {
                            nullable5 = this._serializer3.UnpackFrom(subtreeUnpacker0);
                        }
                        finally {
                            if ((subtreeUnpacker0 != null)) {
                                subtreeUnpacker0.Dispose();
                            }
                        }
                    }
                }
                if ((nullable5 != null)) {
                    result.from = nullable5;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable6 = default(System.Nullable<int>);
                nullable6 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable6 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 max_count");
                }
                if (nullable6.HasValue) {
                    result.max_count = nullable6.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<int> nullable7 = default(System.Nullable<int>);
                nullable7 = new System.Nullable<int>();
                if ((nth0 < itemsCount0)) {
                    nullable7 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 monthly_reset_flag");
                }
                if (nullable7.HasValue) {
                    result.monthly_reset_flag = nullable7.Value;
                }
                nth0 = (nth0 + 1);
                System.Nullable<uint> nullable8 = default(System.Nullable<uint>);
                nullable8 = new System.Nullable<uint>();
                if ((nth0 < itemsCount0)) {
                    nullable8 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "UInt32 sort_no");
                }
                if (nullable8.HasValue) {
                    result.sort_no = nullable8.Value;
                }
                nth0 = (nth0 + 1);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable9 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                nullable9 = null;
                if ((nth0 < itemsCount0)) {
                    // Deserialize/.ctor
                    if (!unpacker.Read()) {
                        throw SerializationExceptions.NewMissingItem(9);
                    }
                    if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader)) {
                        nullable9 = this._serializer3.UnpackFrom(unpacker);
                    }
                    else {
                        global::MsgPack.Unpacker subtreeUnpacker1 = default(global::MsgPack.Unpacker);
                        subtreeUnpacker1 = unpacker.ReadSubtree();
                        try {
                            nullable9 = this._serializer3.UnpackFrom(subtreeUnpacker1);
                        }
                        finally {
                            if ((subtreeUnpacker1 != null)) {
                                subtreeUnpacker1.Dispose();
                            }
                        }
                    }
                }
                if ((nullable9 != null)) {
                    result.to = nullable9;
                }
                nth0 = (nth0 + 1);
            }
            else {
                int itemsCount1 = default(int);
                itemsCount1 = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount1); i = (i + 1)) {
                    string key0 = default(string);
                    string nullable10 = default(string);
                    nullable10 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "MemberName");
                    if ((nullable10 != null)) {
                        key0 = nullable10;
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((key0 == "to")) {
                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable11 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                        nullable11 = null;
                        // Deserialize/.ctor
                        if (!unpacker.Read()) {
                            throw SerializationExceptions.NewMissingItem(i);
                        }
                        if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader)) {
                            nullable11 = this._serializer3.UnpackFrom(unpacker);
                        }
                        else {
                            global::MsgPack.Unpacker subtreeUnpacker2 = default(global::MsgPack.Unpacker);
                            subtreeUnpacker2 = unpacker.ReadSubtree();
                            try {
                                nullable11 = this._serializer3.UnpackFrom(subtreeUnpacker2);
                            }
                            finally {
                                if ((subtreeUnpacker2 != null)) {
                                    subtreeUnpacker2.Dispose();
                                }
                            }
                        }
                        if ((nullable11 != null)) {
                            result.to = nullable11;
                        }
                    }
                    else {
                        if ((key0 == "sort_no")) {
                            System.Nullable<uint> nullable12 = default(System.Nullable<uint>);
                            nullable12 = new System.Nullable<uint>();
                            nullable12 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "UInt32 sort_no");
                            if (nullable12.HasValue) {
                                result.sort_no = nullable12.Value;
                            }
                        }
                        else {
                            if ((key0 == "monthly_reset_flag")) {
                                System.Nullable<int> nullable13 = default(System.Nullable<int>);
                                nullable13 = new System.Nullable<int>();
                                nullable13 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 monthly_reset_flag");
                                if (nullable13.HasValue) {
                                    result.monthly_reset_flag = nullable13.Value;
                                }
                            }
                            else {
                                if ((key0 == "max_count")) {
                                    System.Nullable<int> nullable14 = default(System.Nullable<int>);
                                    nullable14 = new System.Nullable<int>();
                                    nullable14 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 max_count");
                                    if (nullable14.HasValue) {
                                        result.max_count = nullable14.Value;
                                    }
                                }
                                else {
                                    if ((key0 == "from")) {
                                        Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject nullable15 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                        nullable15 = null;
                                        // Deserialize/.ctor
                                        if (!unpacker.Read()) {
                                            throw SerializationExceptions.NewMissingItem(i);
                                        }
                                        if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader)) {
                                            nullable15 = this._serializer3.UnpackFrom(unpacker);
                                        }
                                        else {
                                            global::MsgPack.Unpacker subtreeUnpacker3 = default(global::MsgPack.Unpacker);
                                            subtreeUnpacker3 = unpacker.ReadSubtree();
                                            try {
                                                nullable15 = this._serializer3.UnpackFrom(subtreeUnpacker3);
                                            }
                                            finally {
                                                if ((subtreeUnpacker3 != null)) {
                                                    subtreeUnpacker3.Dispose();
                                                }
                                            }
                                        }
                                        if ((nullable15 != null)) {
                                            result.from = nullable15;
                                        }
                                    }
                                    else {
                                        if ((key0 == "exchange_type")) {
                                            System.Nullable<int> nullable16 = default(System.Nullable<int>);
                                            nullable16 = new System.Nullable<int>();
                                            nullable16 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_type");
                                            if (nullable16.HasValue) {
                                                result.exchange_type = nullable16.Value;
                                            }
                                        }
                                        else {
                                            if ((key0 == "exchange_id")) {
                                                System.Nullable<int> nullable17 = default(System.Nullable<int>);
                                                nullable17 = new System.Nullable<int>();
                                                nullable17 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_id");
                                                if (nullable17.HasValue) {
                                                    result.exchange_id = nullable17.Value;
                                                }
                                            }
                                            else {
                                                if ((key0 == "exchange_explanation_id")) {
                                                    System.Nullable<uint> nullable18 = default(System.Nullable<uint>);
                                                    nullable18 = new System.Nullable<uint>();
                                                    nullable18 = UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "UInt32 exchange_explanation_id");
                                                    if (nullable18.HasValue) {
                                                        result.exchange_explanation_id = nullable18.Value;
                                                    }
                                                }
                                                else {
                                                    if ((key0 == "exchange_category")) {
                                                        System.Nullable<int> nullable19 = default(System.Nullable<int>);
                                                        nullable19 = new System.Nullable<int>();
                                                        nullable19 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "Int32 exchange_category");
                                                        if (nullable19.HasValue) {
                                                            result.exchange_category = nullable19.Value;
                                                        }
                                                    }
                                                    else {
                                                        if ((key0 == "ed_date")) {
                                                            string nullable20 = default(string);
                                                            nullable20 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MExchange.MExchangeObject), "System.String ed_date");
                                                            if ((nullable20 != null)) {
                                                                result.ed_date = nullable20;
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

        private static T __Conditional<T> (bool condition, T whenTrue, T whenFalse) {
          if (condition)
            return whenTrue;
          return whenFalse;
        }
    }
}
