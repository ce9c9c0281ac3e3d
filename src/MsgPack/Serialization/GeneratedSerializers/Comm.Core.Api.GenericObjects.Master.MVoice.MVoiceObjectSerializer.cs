/*
 * Converts an object with nine members to and from MessagePack. The members are five ints, three
 * strings and one nullable int. The constructor resolves string, int and nullable-int serializers
 * from the context once. PackToCore writes a nine-entry map whose key names are also written with
 * the string serializer. UnpackFromCore accepts either a positional array in that same
 * alphabetical key order or a map with keys in any order. It creates a fresh instance and assigns
 * only the members whose values are present and non-nil. The nested if/else chain in the map
 * branch tests keys in reverse alphabetical order; because each branch tests one exact key, the
 * order of the tests does not change the result.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using MsgPack;
    
    
    /// <summary>
    ///    MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject"/>.
    ///    This class is intended to be used for framework internal only. 
    ///    Any breaking change for this class will be allowed without any notice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MVoice_MVoiceObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject> {
        
        /// <summary>
        /// Writes every key name and the string members ed_date, op_date and serif.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the int members chara_id, priority, queue_name, voice_id and voice_package_id. In
        /// this type, queue_name is an int, not a string.
        /// </summary>
        private MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Writes only time_period_type, which can be null. Writing it with this serializer lets a
        /// null go out as MessagePack nil.
        /// </summary>
        private MessagePackSerializer<System.Nullable<int>> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MVoice_MVoiceObjectSerializer(SerializationContext context) : 
                base(context) {
            // All three serializers are resolved here, once per serializer instance. With a null
            // schema, no polymorphic type information is used.
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<System.Nullable<int>>(schema2);
        }
        
        /// <summary>
        ///   Packs values of each members of the specified <see cref="Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject"/> using specified <see cref="Packer"/>.
        /// </summary>
        /// <param name="packer"><see cref="Packer"/> which is used to serialize values of each members of the specified <paramref name="objectTree"/>.</param>
        /// <param name="objectTree">A <see cref="Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject"/> instance which is to be serialized.</param>
        protected override void PackToCore(Packer packer, Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject objectTree) {
            // The map header count of 9 must match the nine key/value pairs below, or the stream
            // becomes unreadable after this object. Keys go out alphabetically, and the array
            // branch of UnpackFromCore relies on that same order for its slots.
            packer.PackMapHeader(9);
            this._serializer0.PackTo(packer, "chara_id");
            this._serializer1.PackTo(packer, objectTree.chara_id);
            this._serializer0.PackTo(packer, "ed_date");
            this._serializer0.PackTo(packer, objectTree.ed_date);
            this._serializer0.PackTo(packer, "op_date");
            this._serializer0.PackTo(packer, objectTree.op_date);
            this._serializer0.PackTo(packer, "priority");
            this._serializer1.PackTo(packer, objectTree.priority);
            this._serializer0.PackTo(packer, "queue_name");
            // queue_name goes through the int serializer, so the array and map branches read it
            // with UnpackNullableInt32Value, not as a string.
            this._serializer1.PackTo(packer, objectTree.queue_name);
            this._serializer0.PackTo(packer, "serif");
            this._serializer0.PackTo(packer, objectTree.serif);
            this._serializer0.PackTo(packer, "time_period_type");
            // A null time_period_type is written as nil through the nullable serializer.
            this._serializer2.PackTo(packer, objectTree.time_period_type);
            this._serializer0.PackTo(packer, "voice_id");
            this._serializer1.PackTo(packer, objectTree.voice_id);
            this._serializer0.PackTo(packer, "voice_package_id");
            this._serializer1.PackTo(packer, objectTree.voice_package_id);
        }
        
        /// <summary>
        ///   Creates instance of <see cref="Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject"/> from the specified <see cref="Unpacker"/>.
        /// </summary>
        /// <param name="unpacker"><see cref="Unpacker"/> which stores serialized values,</param>
        /// <returns>Unpacked <see cref="Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject"/> object.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject UnpackFromCore(Unpacker unpacker) {
            // A new instance is built up front, so any member the input leaves out keeps the value
            // set by the parameterless constructor.
            Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject result = default(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject);
            result = new Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject();
            // Array form: the slots are chara_id, ed_date, op_date, priority, queue_name, serif,
            // time_period_type, voice_id and voice_package_id, in that order. Each slot is read
            // only while the counter is below totalItems.
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = 0;
                int totalItems = default(int);
                // Example: a four-item array gives totalItems = 4. Only chara_id, ed_date, op_date
                // and priority are read. The checks for the other five slots fail, so nothing past
                // the array is consumed, and those five members keep their constructor values.
                totalItems = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 chara_id");
                }
                // When the slot holds nil or was not read, HasValue is false, so chara_id is left
                // unchanged instead of being set to 0.
                if (nullable0.HasValue) {
                    result.chara_id = ((int)(nullable0.Value));
                }
                itemsCount = (itemsCount + 1);
                string str0 = default(string);
                str0 = null;
                if ((itemsCount < totalItems)) {
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String ed_date");
                }
                // When a string slot holds nil, nothing is assigned, so ed_date keeps its
                // constructor value.
                if ((str0 != null)) {
                    result.ed_date = ((string)(str0));
                }
                itemsCount = (itemsCount + 1);
                string str1 = default(string);
                str1 = null;
                if ((itemsCount < totalItems)) {
                    str1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String op_date");
                }
                if ((str1 != null)) {
                    result.op_date = ((string)(str1));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 priority");
                }
                if (nullable1.HasValue) {
                    result.priority = ((int)(nullable1.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 queue_name");
                }
                if (nullable2.HasValue) {
                    result.queue_name = ((int)(nullable2.Value));
                }
                itemsCount = (itemsCount + 1);
                string str2 = default(string);
                str2 = null;
                if ((itemsCount < totalItems)) {
                    str2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String serif");
                }
                if ((str2 != null)) {
                    result.serif = ((string)(str2));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    // time_period_type is read with the same nullable-int helper as the int
                    // members. The descriptive string passed here only names the member.
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.Nullable`1[System.Int32] time_period_type");
                }
                // Only a non-nil value is assigned. A nil in the input does not set
                // time_period_type to null; it leaves whatever the constructor set, so a round
                // trip of a null depends on the constructor's default.
                if (nullable3.HasValue) {
                    result.time_period_type = ((System.Nullable<int>)(nullable3.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 voice_id");
                }
                if (nullable4.HasValue) {
                    result.voice_id = ((int)(nullable4.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable5 = default(System.Nullable<int>);
                nullable5 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 voice_package_id");
                }
                if (nullable5.HasValue) {
                    result.voice_package_id = ((int)(nullable5.Value));
                }
                // The final increment has no later reader. It only repeats the per-slot pattern.
                itemsCount = (itemsCount + 1);
            }
            else {
                // Map form: itemsCount is the number of key/value pairs. Each iteration consumes
                // exactly one key and one value, which keeps the reader aligned with the pairs.
                int itemsCount = default(int);
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = default(string);
                    string str0 = default(string);
                    // Keys are read as strings. A key that is nil stops the unpack with an
                    // exception instead of being skipped.
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "MemberName");
                    if ((str0 != null)) {
                        key = ((string)(str0));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Each key is compared by exact, case-sensitive string equality. A key that
                    // appears more than once is applied every time, so its last value is the one
                    // kept.
                    if ((key == "voice_package_id")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = new System.Nullable<int>();
                        nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 voice_package_id");
                        if (nullable0.HasValue) {
                            result.voice_package_id = ((int)(nullable0.Value));
                        }
                    }
                    else {
                        if ((key == "voice_id")) {
                            System.Nullable<int> nullable1 = default(System.Nullable<int>);
                            nullable1 = new System.Nullable<int>();
                            nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 voice_id");
                            if (nullable1.HasValue) {
                                result.voice_id = ((int)(nullable1.Value));
                            }
                        }
                        else {
                            if ((key == "time_period_type")) {
                                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                                nullable2 = new System.Nullable<int>();
                                nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.Nullable`1[System.Int32] time_period_type");
                                if (nullable2.HasValue) {
                                    // As in the array branch, a nil value leaves time_period_type
                                    // untouched rather than setting it to null.
                                    result.time_period_type = ((System.Nullable<int>)(nullable2.Value));
                                }
                            }
                            else {
                                if ((key == "serif")) {
                                    string str1 = default(string);
                                    str1 = null;
                                    str1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String serif");
                                    if ((str1 != null)) {
                                        result.serif = ((string)(str1));
                                    }
                                }
                                else {
                                    // queue_name is read as a nullable int here as well. A string
                                    // value under this key is handled by the helper, not by this
                                    // code.
                                    if ((key == "queue_name")) {
                                        System.Nullable<int> nullable3 = default(System.Nullable<int>);
                                        nullable3 = new System.Nullable<int>();
                                        nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 queue_name");
                                        if (nullable3.HasValue) {
                                            result.queue_name = ((int)(nullable3.Value));
                                        }
                                    }
                                    else {
                                        if ((key == "priority")) {
                                            System.Nullable<int> nullable4 = default(System.Nullable<int>);
                                            nullable4 = new System.Nullable<int>();
                                            nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 priority");
                                            if (nullable4.HasValue) {
                                                result.priority = ((int)(nullable4.Value));
                                            }
                                        }
                                        else {
                                            if ((key == "op_date")) {
                                                string str2 = default(string);
                                                str2 = null;
                                                str2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String op_date");
                                                if ((str2 != null)) {
                                                    result.op_date = ((string)(str2));
                                                }
                                            }
                                            else {
                                                if ((key == "ed_date")) {
                                                    string str3 = default(string);
                                                    str3 = null;
                                                    str3 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "System.String ed_date");
                                                    if ((str3 != null)) {
                                                        result.ed_date = ((string)(str3));
                                                    }
                                                }
                                                else {
                                                    if ((key == "chara_id")) {
                                                        System.Nullable<int> nullable5 = default(System.Nullable<int>);
                                                        nullable5 = new System.Nullable<int>();
                                                        nullable5 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoice.MVoiceObject), "Int32 chara_id");
                                                        if (nullable5.HasValue) {
                                                            result.chara_id = ((int)(nullable5.Value));
                                                        }
                                                    }
                                                    else {
                                                        // Any key that matches none of the nine member names
                                                        // has its value skipped, so the next iteration reads
                                                        // a key and not that leftover value.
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
            // An empty map or an empty array returns an instance that carries only its constructor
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
