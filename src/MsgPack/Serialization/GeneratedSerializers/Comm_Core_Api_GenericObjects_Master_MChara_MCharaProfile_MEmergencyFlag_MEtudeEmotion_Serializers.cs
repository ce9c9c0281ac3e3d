/*
 * Converts four record types to and from MessagePack, with one serializer class per record. Each
 * class gets a string serializer and one or two numeric serializers from the SerializationContext
 * in its constructor, then reuses them on every pack call. PackToCore writes a map whose keys are
 * the record's property names in alphabetical order, each followed by its value. UnpackFromCore
 * starts from a newly constructed record. It accepts either that map, with keys in any order, or a
 * bare array whose items are matched by position in the same alphabetical order. Properties that
 * receive no value keep their constructor defaults.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    #region -- CodeDom-Based Serializer --
    /// <summary>
    ///		MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject"/>.
    /// </summary>
    /// <remarks>
    ///		You must not use this class directly from your code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MChara_MCharaObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject> {
        
        /// <summary>
        /// Writes each map key in PackToCore. It is resolved once in the constructor and shared by
        /// every call on this instance.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes all five int property values. Only PackToCore uses it; UnpackFromCore reads
        /// values through UnpackHelpers instead.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Looks up both serializers here, once, so packing does no lookup per call. The context
        /// passed in decides which string and int serializers this instance uses for its whole
        /// lifetime.
        /// </summary>
        public Comm_Core_Api_GenericObjects_Master_MChara_MCharaObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            // A null PolymorphismSchema asks the context for its ordinary serializer for the type,
            // with no polymorphic type information attached to the values.
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        /// Emits a map header of 5 followed by exactly five key/value pairs. The header count must
        /// equal the number of pairs written, so adding or removing a property means changing both.
        /// The keys run alphabetically: chara_first_name_id, chara_id, chara_last_name_id,
        /// chara_type, team_type. That is the same order in which the array branch of
        /// UnpackFromCore reads positions.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject objectTree) {
            // A MessagePack map header announces how many key/value pairs follow. A reader trusts
            // this number to know where the record ends.
            packer.PackMapHeader(5);
            // Each key is written as a MessagePack string and is immediately followed by its
            // value, which keeps key and value paired.
            _serializer0.PackTo(packer, "chara_first_name_id");
            _serializer1.PackTo(packer, objectTree.chara_first_name_id);
            _serializer0.PackTo(packer, "chara_id");
            _serializer1.PackTo(packer, objectTree.chara_id);
            _serializer0.PackTo(packer, "chara_last_name_id");
            _serializer1.PackTo(packer, objectTree.chara_last_name_id);
            _serializer0.PackTo(packer, "chara_type");
            _serializer1.PackTo(packer, objectTree.chara_type);
            _serializer0.PackTo(packer, "team_type");
            _serializer1.PackTo(packer, objectTree.team_type);
        }
        
        /// <summary>
        /// Builds the record from whatever container the unpacker is positioned on. An array header
        /// selects reading by position; anything else is handled as a map of named members. The
        /// record is created before either branch, so a property not filled from the stream keeps
        /// the value the parameterless constructor gives it.
        /// </summary>
        protected override global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject result = default(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject();
            // Array form: nullableValueCount is the number of items the array declares, and
            // itemsCount is the slot being considered. For example, with a 3-item array, slots 0
            // to 2 fill chara_first_name_id, chara_id and chara_last_name_id. At slot 3 the test 3
            // < 3 fails, so chara_type and team_type are never read and keep their defaults.
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                int nullableValueCount = default(int);
                nullableValueCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> local0 = default(global::System.Nullable<int>);
                local0 = default(global::System.Nullable<int>);
                // Reads only while the array still has an item at this position. A short array is
                // therefore never read past its end.
                if ((itemsCount < nullableValueCount)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_first_name_id");
                }
                // When the read produced no value, or was not attempted because the array was
                // short, the property is left as constructed rather than overwritten with 0.
                if (local0.HasValue) {
                    result.chara_first_name_id = local0.Value;
                }
                // Advances the slot even when nothing was read, so each property stays tied to its
                // fixed position in the array.
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local1 = default(global::System.Nullable<int>);
                local1 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_id");
                }
                if (local1.HasValue) {
                    result.chara_id = local1.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local2 = default(global::System.Nullable<int>);
                local2 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_last_name_id");
                }
                if (local2.HasValue) {
                    result.chara_last_name_id = local2.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local3 = default(global::System.Nullable<int>);
                local3 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_type");
                }
                if (local3.HasValue) {
                    result.chara_type = local3.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local4 = default(global::System.Nullable<int>);
                local4 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 team_type");
                }
                if (local4.HasValue) {
                    result.team_type = local4.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                // Map form: memberCount is the number of key/value pairs the map header declares.
                // Each pass of the loop consumes exactly one key and one value, so keys may arrive
                // in any order and absent keys leave their properties at their defaults. If a key
                // appears twice, the value from its last occurrence is kept.
                int memberCount = default(int);
                memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount); i = (i + 1)) {
                    string key = default(string);
                    string local5 = default(string);
                    // Every map key must be readable as a string. The value passed as the last
                    // argument is the member name used when reporting a failure.
                    local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "MemberName");
                    if ((local5 != null)) {
                        key = local5;
                    }
                    else {
                        // A nil key is rejected with a serialization exception instead of being
                        // skipped. This ends the whole unpack, and no partly filled record is
                        // returned.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // C# string == compares ordinally and is case-sensitive, so a key such as
                    // "Team_Type" matches none of the branches and ends up at Skip.
                    if ((key == "team_type")) {
                        global::System.Nullable<int> local6 = default(global::System.Nullable<int>);
                        local6 = default(global::System.Nullable<int>);
                        // Unlike the array form, a map entry is always read here because the key
                        // has already announced that a value follows.
                        local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 team_type");
                        // A value that yields no number leaves team_type as it was, whether that
                        // is the constructor default or a value from an earlier duplicate key.
                        if (local6.HasValue) {
                            result.team_type = local6.Value;
                        }
                    }
                    else {
                        // The chain of tests runs from the last key alphabetically to the first.
                        // Each key matches at most one branch, so the order only changes how many
                        // comparisons are made.
                        if ((key == "chara_type")) {
                            global::System.Nullable<int> local7 = default(global::System.Nullable<int>);
                            local7 = default(global::System.Nullable<int>);
                            local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_type");
                            if (local7.HasValue) {
                                result.chara_type = local7.Value;
                            }
                        }
                        else {
                            if ((key == "chara_last_name_id")) {
                                global::System.Nullable<int> local8 = default(global::System.Nullable<int>);
                                local8 = default(global::System.Nullable<int>);
                                local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_last_name_id");
                                if (local8.HasValue) {
                                    result.chara_last_name_id = local8.Value;
                                }
                            }
                            else {
                                if ((key == "chara_id")) {
                                    global::System.Nullable<int> local9 = default(global::System.Nullable<int>);
                                    local9 = default(global::System.Nullable<int>);
                                    local9 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_id");
                                    if (local9.HasValue) {
                                        result.chara_id = local9.Value;
                                    }
                                }
                                else {
                                    if ((key == "chara_first_name_id")) {
                                        global::System.Nullable<int> local10 = default(global::System.Nullable<int>);
                                        local10 = default(global::System.Nullable<int>);
                                        local10 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MChara.MCharaObject), "Int32 chara_first_name_id");
                                        if (local10.HasValue) {
                                            result.chara_first_name_id = local10.Value;
                                        }
                                    }
                                    else {
                                        // Consumes and discards the value of an unrecognised key,
                                        // so the next loop pass starts on a key. Without it, the
                                        // value would be read as the next key and every following
                                        // pair would be out of step.
                                        unpacker.Skip();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The record comes back filled from either form, with any unmatched properties still
            // at their constructor values.
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition is true and whenFalse otherwise. Both arguments are
        /// evaluated by the caller before the choice is made, unlike the ?: operator.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    #endregion -- CodeDom-Based Serializer --
}
namespace MsgPack.Serialization.GeneratedSerializers {
    #region -- CodeDom-Based Serializer --
    /// <summary>
    ///		MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject"/>.
    /// </summary>
    /// <remarks>
    ///		You must not use this class directly from your code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MCharaProfile_MCharaProfileObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject> {
        
        /// <summary>
        /// Writes the four map keys in PackToCore, and is resolved once when the serializer is
        /// constructed.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the four int values: chara_id, profile_id, profile_text_id and section_id.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Resolves the string and int serializers once from the supplied context. A null schema is
        /// passed for each, so no polymorphic type information is involved.
        /// </summary>
        public Comm_Core_Api_GenericObjects_Master_MCharaProfile_MCharaProfileObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        /// Writes a 4-pair map in alphabetical key order. A record with every property at its
        /// default still produces all four pairs, because nothing here omits a key.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject objectTree) {
            // This count must stay equal to the four PackTo key/value pairs below.
            packer.PackMapHeader(4);
            _serializer0.PackTo(packer, "chara_id");
            _serializer1.PackTo(packer, objectTree.chara_id);
            _serializer0.PackTo(packer, "profile_id");
            _serializer1.PackTo(packer, objectTree.profile_id);
            _serializer0.PackTo(packer, "profile_text_id");
            _serializer1.PackTo(packer, objectTree.profile_text_id);
            _serializer0.PackTo(packer, "section_id");
            _serializer1.PackTo(packer, objectTree.section_id);
        }
        
        /// <summary>
        /// Uses the same two input forms as the other serializers. For this record the array slots
        /// are 0 chara_id, 1 profile_id, 2 profile_text_id and 3 section_id.
        /// </summary>
        protected override global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject result = default(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                int nullableValueCount = default(int);
                // For example, an empty array gives a count of 0. Then none of the four slot tests
                // succeed, and the returned record is exactly as the constructor made it.
                nullableValueCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> local0 = default(global::System.Nullable<int>);
                local0 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 chara_id");
                }
                if (local0.HasValue) {
                    result.chara_id = local0.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local1 = default(global::System.Nullable<int>);
                local1 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 profile_id");
                }
                if (local1.HasValue) {
                    result.profile_id = local1.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local2 = default(global::System.Nullable<int>);
                local2 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 profile_text_id");
                }
                if (local2.HasValue) {
                    result.profile_text_id = local2.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local3 = default(global::System.Nullable<int>);
                local3 = default(global::System.Nullable<int>);
                // Only an array of at least 4 items reaches section_id, because this test is 3 <
                // nullableValueCount.
                if ((itemsCount < nullableValueCount)) {
                    local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 section_id");
                }
                if (local3.HasValue) {
                    result.section_id = local3.Value;
                }
                // This increment after the last slot does not affect the result, since no further
                // slot is read.
                itemsCount = (itemsCount + 1);
            }
            else {
                int memberCount = default(int);
                memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                // The loop runs as many times as the map header declares, not once per recognised
                // key. Extra entries are still consumed, because unmatched values go through Skip.
                for (int i = 0; (i < memberCount); i = (i + 1)) {
                    string key = default(string);
                    string local4 = default(string);
                    local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "MemberName");
                    if ((local4 != null)) {
                        key = local4;
                    }
                    else {
                        // A nil member name stops unpacking with an exception, so a map with a nil
                        // key never produces a profile record.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Each branch tests one of the four known keys. Only an exact, case-sensitive
                    // match assigns a property.
                    if ((key == "section_id")) {
                        global::System.Nullable<int> local5 = default(global::System.Nullable<int>);
                        local5 = default(global::System.Nullable<int>);
                        local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 section_id");
                        if (local5.HasValue) {
                            result.section_id = local5.Value;
                        }
                    }
                    else {
                        if ((key == "profile_text_id")) {
                            global::System.Nullable<int> local6 = default(global::System.Nullable<int>);
                            local6 = default(global::System.Nullable<int>);
                            local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 profile_text_id");
                            if (local6.HasValue) {
                                result.profile_text_id = local6.Value;
                            }
                        }
                        else {
                            if ((key == "profile_id")) {
                                global::System.Nullable<int> local7 = default(global::System.Nullable<int>);
                                local7 = default(global::System.Nullable<int>);
                                local7 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 profile_id");
                                if (local7.HasValue) {
                                    result.profile_id = local7.Value;
                                }
                            }
                            else {
                                if ((key == "chara_id")) {
                                    global::System.Nullable<int> local8 = default(global::System.Nullable<int>);
                                    local8 = default(global::System.Nullable<int>);
                                    local8 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MCharaProfile.MCharaProfileObject), "Int32 chara_id");
                                    if (local8.HasValue) {
                                        result.chara_id = local8.Value;
                                    }
                                }
                                else {
                                    // Discards the value belonging to a key this record does not
                                    // have, so the next pass reads a key and not a leftover value.
                                    unpacker.Skip();
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Chooses between two already evaluated values by condition, returning whenTrue when it
        /// holds and whenFalse otherwise.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    #endregion -- CodeDom-Based Serializer --
}
namespace MsgPack.Serialization.GeneratedSerializers {
    #region -- CodeDom-Based Serializer --
    /// <summary>
    ///		MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject"/>.
    /// </summary>
    /// <remarks>
    ///		You must not use this class directly from your code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEmergencyFlag_MEmergencyFlagObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject> {
        
        /// <summary>
        /// Writes the two map keys for this record.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes both flag values, which are plain ints; this serializer does no range check on
        /// them.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Resolves the serializers once per instance, each with a null polymorphism schema.
        /// </summary>
        public Comm_Core_Api_GenericObjects_Master_MEmergencyFlag_MEmergencyFlagObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        /// Writes a 2-pair map with error_send_flag before shop_close_flag. That alphabetical order
        /// is the positional order the array branch expects.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject objectTree) {
            packer.PackMapHeader(2);
            _serializer0.PackTo(packer, "error_send_flag");
            _serializer1.PackTo(packer, objectTree.error_send_flag);
            _serializer0.PackTo(packer, "shop_close_flag");
            _serializer1.PackTo(packer, objectTree.shop_close_flag);
        }
        
        /// <summary>
        /// Accepts either an array of up to two items in the same order as the map keys, or a map
        /// with keys in any order. The result starts from the constructor's values.
        /// </summary>
        protected override global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                int nullableValueCount = default(int);
                // For example, a 1-item array sets only error_send_flag. At the second slot
                // itemsCount is 1 and 1 < 1 fails, so shop_close_flag keeps its constructor value.
                nullableValueCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> local0 = default(global::System.Nullable<int>);
                local0 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject), "Int32 error_send_flag");
                }
                // Assigns only when a number was actually produced, so a missing or valueless slot
                // never writes 0 over the default.
                if (local0.HasValue) {
                    result.error_send_flag = local0.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local1 = default(global::System.Nullable<int>);
                local1 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject), "Int32 shop_close_flag");
                }
                if (local1.HasValue) {
                    result.shop_close_flag = local1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                int memberCount = default(int);
                // Reads the declared pair count. A map with 0 pairs returns the record untouched.
                memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount); i = (i + 1)) {
                    string key = default(string);
                    string local2 = default(string);
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject), "MemberName");
                    if ((local2 != null)) {
                        key = local2;
                    }
                    else {
                        // Rejects a nil member name with an exception instead of treating it as an
                        // unknown key.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // If both keys appear, their order in the stream does not matter, because each
                    // branch assigns only its own property.
                    if ((key == "shop_close_flag")) {
                        global::System.Nullable<int> local3 = default(global::System.Nullable<int>);
                        local3 = default(global::System.Nullable<int>);
                        local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject), "Int32 shop_close_flag");
                        if (local3.HasValue) {
                            result.shop_close_flag = local3.Value;
                        }
                    }
                    else {
                        if ((key == "error_send_flag")) {
                            global::System.Nullable<int> local4 = default(global::System.Nullable<int>);
                            local4 = default(global::System.Nullable<int>);
                            local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEmergencyFlag.MEmergencyFlagObject), "Int32 error_send_flag");
                            if (local4.HasValue) {
                                result.error_send_flag = local4.Value;
                            }
                        }
                        else {
                            // An unknown key's value is skipped whole, so the pair count from the
                            // header still lines up with the pairs consumed.
                            unpacker.Skip();
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue if condition is true, else whenFalse, with both values evaluated before
        /// the call.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    #endregion -- CodeDom-Based Serializer --
}
namespace MsgPack.Serialization.GeneratedSerializers {
    #region -- CodeDom-Based Serializer --
    /// <summary>
    ///		MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject"/>.
    /// </summary>
    /// <remarks>
    ///		You must not use this class directly from your code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MEtudeEmotion_MEtudeEmotionObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject> {
        
        /// <summary>
        /// Writes the three map keys for this record.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the two int properties, attr_type and etude_emotion_id.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// Writes the one unsigned property, emotion_name_id. It keeps that value's full unsigned
        /// range on output.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<uint> _serializer2;
        
        /// <summary>
        /// Resolves three serializers once from the context: string for keys, int and uint for
        /// values. Each is requested with a null polymorphism schema.
        /// </summary>
        public Comm_Core_Api_GenericObjects_Master_MEtudeEmotion_MEtudeEmotionObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context) {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<uint>(schema2);
        }
        
        /// <summary>
        /// Writes a 3-pair map: attr_type, emotion_name_id, etude_emotion_id. The middle value goes
        /// through the uint serializer, so a value above int.MaxValue, such as 3000000000, is
        /// written without any cast to int.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject objectTree) {
            // The header count of 3 must equal the three key/value pairs written below.
            packer.PackMapHeader(3);
            _serializer0.PackTo(packer, "attr_type");
            _serializer1.PackTo(packer, objectTree.attr_type);
            _serializer0.PackTo(packer, "emotion_name_id");
            // Uses the unsigned serializer for this key only. The values on either side of it use
            // the int serializer.
            _serializer2.PackTo(packer, objectTree.emotion_name_id);
            _serializer0.PackTo(packer, "etude_emotion_id");
            _serializer1.PackTo(packer, objectTree.etude_emotion_id);
        }
        
        /// <summary>
        /// Reads either form. In the array form, slot 0 is attr_type, slot 1 is emotion_name_id and
        /// slot 2 is etude_emotion_id. The reader for each slot depends on its position, so
        /// changing the slot order also means changing which helper reads each slot.
        /// </summary>
        protected override global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject UnpackFromCore(global::MsgPack.Unpacker unpacker) {
            global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject result = default(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject);
            result = new global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject();
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                int nullableValueCount = default(int);
                // For example, a 2-item array fills attr_type and emotion_name_id. At slot 2 the
                // test 2 < 2 fails, so etude_emotion_id keeps its constructor value.
                nullableValueCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> local0 = default(global::System.Nullable<int>);
                local0 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "Int32 attr_type");
                }
                if (local0.HasValue) {
                    result.attr_type = local0.Value;
                }
                itemsCount = (itemsCount + 1);
                // A nullable uint is used here, matching the unsigned property. The other two
                // slots use nullable int.
                global::System.Nullable<uint> local1 = default(global::System.Nullable<uint>);
                local1 = default(global::System.Nullable<uint>);
                // Slot 1 is read with the unsigned helper. Reading it with the int helper would
                // not match the type of emotion_name_id.
                if ((itemsCount < nullableValueCount)) {
                    local1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "UInt32 emotion_name_id");
                }
                // As with the int slots, the property is assigned only when a value was produced.
                if (local1.HasValue) {
                    result.emotion_name_id = local1.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> local2 = default(global::System.Nullable<int>);
                local2 = default(global::System.Nullable<int>);
                if ((itemsCount < nullableValueCount)) {
                    local2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "Int32 etude_emotion_id");
                }
                if (local2.HasValue) {
                    result.etude_emotion_id = local2.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else {
                // Map form: the header's pair count drives the loop, and each pass consumes one
                // key and its value.
                int memberCount = default(int);
                memberCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < memberCount); i = (i + 1)) {
                    string key = default(string);
                    string local3 = default(string);
                    local3 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "MemberName");
                    if ((local3 != null)) {
                        key = local3;
                    }
                    else {
                        // A nil member name aborts unpacking with an exception naming the
                        // offending member.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // An exact, case-sensitive match is required. A key that differs only in
                    // letter case is skipped rather than assigned.
                    if ((key == "etude_emotion_id")) {
                        global::System.Nullable<int> local4 = default(global::System.Nullable<int>);
                        local4 = default(global::System.Nullable<int>);
                        local4 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "Int32 etude_emotion_id");
                        if (local4.HasValue) {
                            result.etude_emotion_id = local4.Value;
                        }
                    }
                    else {
                        if ((key == "emotion_name_id")) {
                            global::System.Nullable<uint> local5 = default(global::System.Nullable<uint>);
                            local5 = default(global::System.Nullable<uint>);
                            // The map form reads this key with the same unsigned helper as slot 1
                            // of the array form, so both forms accept the same values for
                            // emotion_name_id.
                            local5 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableUInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "UInt32 emotion_name_id");
                            if (local5.HasValue) {
                                result.emotion_name_id = local5.Value;
                            }
                        }
                        else {
                            if ((key == "attr_type")) {
                                global::System.Nullable<int> local6 = default(global::System.Nullable<int>);
                                local6 = default(global::System.Nullable<int>);
                                local6 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.GenericObjects.Master.MEtudeEmotion.MEtudeEmotionObject), "Int32 attr_type");
                                if (local6.HasValue) {
                                    result.attr_type = local6.Value;
                                }
                            }
                            else {
                                // Discards the value of an unrecognised key, so the reader stays
                                // aligned on the next key.
                                unpacker.Skip();
                            }
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition is true and whenFalse otherwise. Both arguments are
        /// computed before the method runs.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse) {
            if (condition) {
                return whenTrue;
            }
            else {
                return whenFalse;
            }
        }
    }
    #endregion -- CodeDom-Based Serializer --
}
