/*
 * Converts an object with five int members and one nested object to and from MessagePack. The
 * nested member, random_reward_item, is handled by the serializer for its own type. The
 * constructor resolves string, nested-object and int serializers once. PackToCore writes a
 * six-entry map with keys in alphabetical order and delegates the nested value to the nested
 * serializer. UnpackFromCore accepts a positional array or a map and assigns only the values it
 * finds that are non-null. When the nested value is itself an array or a map, it is handed to the
 * nested serializer through a subtree reader.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using MsgPack;
    
    
    /// <summary>
    ///    MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject"/>.
    ///    This class is intended to be used for framework internal only. 
    ///    Any breaking change for this class will be allowed without any notice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MWorkspot_MWorkspotObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject> {
        
        /// <summary>
        /// Used only for key names, because this type has no string members.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Packs and unpacks the nested random_reward_item value, in both the array branch and the
        /// map branch.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer1;
        
        /// <summary>
        /// Writes spot_open_rank, standby_time, workarea_id, workspot_id and workspot_name_id.
        /// </summary>
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MWorkspot_MWorkspotObjectSerializer(SerializationContext context) : 
                base(context) {
            // All three serializers are resolved here once. A null schema means no polymorphic
            // type handling for the nested type either.
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        /// <summary>
        ///   Packs values of each members of the specified <see cref="Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject"/> using specified <see cref="Packer"/>.
        /// </summary>
        /// <param name="packer"><see cref="Packer"/> which is used to serialize values of each members of the specified <paramref name="objectTree"/>.</param>
        /// <param name="objectTree">A <see cref="Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject"/> instance which is to be serialized.</param>
        protected override void PackToCore(Packer packer, Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject objectTree) {
            // The count of 6 must equal the number of pairs written below. random_reward_item
            // sorts first alphabetically, so it also occupies slot 0 in the array form.
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "random_reward_item");
            // The nested object is written in whatever form its own serializer uses, which may be
            // a map, an array or nil.
            this._serializer1.PackTo(packer, objectTree.random_reward_item);
            this._serializer0.PackTo(packer, "spot_open_rank");
            this._serializer2.PackTo(packer, objectTree.spot_open_rank);
            this._serializer0.PackTo(packer, "standby_time");
            this._serializer2.PackTo(packer, objectTree.standby_time);
            this._serializer0.PackTo(packer, "workarea_id");
            this._serializer2.PackTo(packer, objectTree.workarea_id);
            this._serializer0.PackTo(packer, "workspot_id");
            this._serializer2.PackTo(packer, objectTree.workspot_id);
            this._serializer0.PackTo(packer, "workspot_name_id");
            this._serializer2.PackTo(packer, objectTree.workspot_name_id);
        }
        
        /// <summary>
        ///   Creates instance of <see cref="Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject"/> from the specified <see cref="Unpacker"/>.
        /// </summary>
        /// <param name="unpacker"><see cref="Unpacker"/> which stores serialized values,</param>
        /// <returns>Unpacked <see cref="Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject"/> object.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject UnpackFromCore(Unpacker unpacker) {
            // A new instance is created first. Every member the input omits, or gives as nil,
            // keeps its constructor value.
            Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject result = default(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject);
            result = new Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject();
            // Array form: slot 0 is random_reward_item, then spot_open_rank, standby_time,
            // workarea_id, workspot_id and workspot_name_id.
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = 0;
                int totalItems = default(int);
                totalItems = UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject objectTree0 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                objectTree0 = null;
                if ((itemsCount < totalItems)) {
                    // Unlike the int slots, the nested value is read by hand. Read moves the
                    // reader onto the slot's value, and if no value can be read the unpack fails
                    // with a missing-item error for position 0.
                    if (((unpacker.Read() == false) 
                                == true)) {
                        throw SerializationExceptions.NewMissingItem(0);
                    }
                    // A scalar value, such as nil, can be unpacked straight from the current
                    // reader. An array or map header needs a subtree reader instead.
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false)) {
                        objectTree0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else {
                        MsgPack.Unpacker subTreeUnpacker = default(MsgPack.Unpacker);
                        // The subtree reader limits the nested serializer to the items under the
                        // current header, so it cannot read into slot 1.
                        subTreeUnpacker = unpacker.ReadSubtree();
                        try {
                            objectTree0 = this._serializer1.UnpackFrom(subTreeUnpacker);
                        }
                        finally {
                            // Disposal sits in finally so the subtree reader is released even when
                            // the nested unpack throws.
                            if ((subTreeUnpacker != null)) {
                                subTreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // A nested value that unpacks to null leaves random_reward_item as the constructor
                // set it.
                if ((objectTree0 != null)) {
                    result.random_reward_item = ((Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)(objectTree0));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = new System.Nullable<int>();
                // Example: a one-item array gives totalItems = 1. Only random_reward_item is read,
                // and these checks skip all five int slots, which keep their constructor values.
                if ((itemsCount < totalItems)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 spot_open_rank");
                }
                // A nil or unread slot leaves HasValue false, so spot_open_rank is not set to 0.
                if (nullable0.HasValue) {
                    result.spot_open_rank = ((int)(nullable0.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 standby_time");
                }
                if (nullable1.HasValue) {
                    result.standby_time = ((int)(nullable1.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workarea_id");
                }
                if (nullable2.HasValue) {
                    result.workarea_id = ((int)(nullable2.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workspot_id");
                }
                if (nullable3.HasValue) {
                    result.workspot_id = ((int)(nullable3.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workspot_name_id");
                }
                if (nullable4.HasValue) {
                    result.workspot_name_id = ((int)(nullable4.Value));
                }
                // This last increment is not used afterwards. It only keeps the per-slot pattern.
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount = default(int);
                // Map form: the header gives the number of pairs. Each iteration must consume
                // exactly one key and one value to stay aligned.
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = default(string);
                    string str0 = default(string);
                    // A nil key throws, because it cannot be matched to any member.
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "MemberName");
                    if ((str0 != null)) {
                        key = ((string)(str0));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are compared by exact equality, starting from the alphabetically last
                    // one. A key that appears twice is applied both times, so the later value is
                    // kept.
                    if ((key == "workspot_name_id")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = new System.Nullable<int>();
                        nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workspot_name_id");
                        if (nullable0.HasValue) {
                            result.workspot_name_id = ((int)(nullable0.Value));
                        }
                    }
                    else {
                        if ((key == "workspot_id")) {
                            System.Nullable<int> nullable1 = default(System.Nullable<int>);
                            nullable1 = new System.Nullable<int>();
                            nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workspot_id");
                            if (nullable1.HasValue) {
                                result.workspot_id = ((int)(nullable1.Value));
                            }
                        }
                        else {
                            if ((key == "workarea_id")) {
                                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                                nullable2 = new System.Nullable<int>();
                                nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 workarea_id");
                                if (nullable2.HasValue) {
                                    result.workarea_id = ((int)(nullable2.Value));
                                }
                            }
                            else {
                                if ((key == "standby_time")) {
                                    System.Nullable<int> nullable3 = default(System.Nullable<int>);
                                    nullable3 = new System.Nullable<int>();
                                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 standby_time");
                                    if (nullable3.HasValue) {
                                        result.standby_time = ((int)(nullable3.Value));
                                    }
                                }
                                else {
                                    if ((key == "spot_open_rank")) {
                                        System.Nullable<int> nullable4 = default(System.Nullable<int>);
                                        nullable4 = new System.Nullable<int>();
                                        nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MWorkspot.MWorkspotObject), "Int32 spot_open_rank");
                                        if (nullable4.HasValue) {
                                            result.spot_open_rank = ((int)(nullable4.Value));
                                        }
                                    }
                                    else {
                                        if ((key == "random_reward_item")) {
                                            Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject objectTree0 = default(Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject);
                                            objectTree0 = null;
                                            // The value after the key must be readable. If it is
                                            // not, the unpack fails with a missing-item error that
                                            // carries the current pair index i, not a fixed 0.
                                            if (((unpacker.Read() == false) 
                                                        == true)) {
                                                throw SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                        == false)) {
                                                objectTree0 = this._serializer1.UnpackFrom(unpacker);
                                            }
                                            else {
                                                MsgPack.Unpacker subTreeUnpacker = default(MsgPack.Unpacker);
                                                // As in the array branch, a nested array or map is
                                                // read through a subtree reader so that the nested
                                                // serializer cannot read past its own value.
                                                subTreeUnpacker = unpacker.ReadSubtree();
                                                try {
                                                    objectTree0 = this._serializer1.UnpackFrom(subTreeUnpacker);
                                                }
                                                finally {
                                                    if ((subTreeUnpacker != null)) {
                                                        subTreeUnpacker.Dispose();
                                                    }
                                                }
                                            }
                                            // A null result leaves random_reward_item unchanged.
                                            if ((objectTree0 != null)) {
                                                result.random_reward_item = ((Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject)(objectTree0));
                                            }
                                        }
                                        else {
                                            // The value of an unrecognized key is skipped, so the
                                            // next iteration reads the next key rather than that
                                            // value.
                                            unpacker.Skip();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // An empty map or an empty array returns an instance that has only its constructor
            // values.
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
