/*
 * Converts an object with five members to and from MessagePack. Two members, option_id and
 * season_type, are nullable ints, and three are plain ints. The constructor resolves a string
 * serializer for key names, a nullable-int serializer and an int serializer. PackToCore writes a
 * five-entry map with keys in alphabetical order. UnpackFromCore reads either a positional array
 * in that same order or a map keyed by member name. It starts from a freshly constructed instance
 * and overwrites a member only when the input holds a non-nil value for it.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using MsgPack;
    
    
    /// <summary>
    ///    MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject"/>.
    ///    This class is intended to be used for framework internal only. 
    ///    Any breaking change for this class will be allowed without any notice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MVoicePackage_MVoicePackageObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject> {
        
        /// <summary>
        /// Used only for key names, because this type has no string members.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes option_id and season_type, so a null in either one is emitted as nil.
        /// </summary>
        private MessagePackSerializer<System.Nullable<int>> _serializer1;
        
        /// <summary>
        /// Writes team_type, voice_package_id and voice_type.
        /// </summary>
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_GenericObjects_Master_MVoicePackage_MVoicePackageObjectSerializer(SerializationContext context) : 
                base(context) {
            // The three serializers are resolved once here and shared by every PackToCore call on
            // this instance. With a null schema, no polymorphic type handling is applied.
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<System.Nullable<int>>(schema1);
            PolymorphismSchema schema2 = default(PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        /// <summary>
        ///   Packs values of each members of the specified <see cref="Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject"/> using specified <see cref="Packer"/>.
        /// </summary>
        /// <param name="packer"><see cref="Packer"/> which is used to serialize values of each members of the specified <paramref name="objectTree"/>.</param>
        /// <param name="objectTree">A <see cref="Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject"/> instance which is to be serialized.</param>
        protected override void PackToCore(Packer packer, Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject objectTree) {
            // The count of 5 must equal the number of pairs written below. The alphabetical key
            // order also sets the slot positions that the array branch reads.
            packer.PackMapHeader(5);
            this._serializer0.PackTo(packer, "option_id");
            // option_id is written through the nullable serializer, so a null value becomes nil in
            // the output.
            this._serializer1.PackTo(packer, objectTree.option_id);
            this._serializer0.PackTo(packer, "season_type");
            this._serializer1.PackTo(packer, objectTree.season_type);
            this._serializer0.PackTo(packer, "team_type");
            this._serializer2.PackTo(packer, objectTree.team_type);
            this._serializer0.PackTo(packer, "voice_package_id");
            this._serializer2.PackTo(packer, objectTree.voice_package_id);
            this._serializer0.PackTo(packer, "voice_type");
            this._serializer2.PackTo(packer, objectTree.voice_type);
        }
        
        /// <summary>
        ///   Creates instance of <see cref="Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject"/> from the specified <see cref="Unpacker"/>.
        /// </summary>
        /// <param name="unpacker"><see cref="Unpacker"/> which stores serialized values,</param>
        /// <returns>Unpacked <see cref="Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject"/> object.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject UnpackFromCore(Unpacker unpacker) {
            // Starting from a new instance means that missing, nil or unknown entries leave the
            // constructor's values in place.
            Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject result = default(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject);
            result = new Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject();
            // Array form: slot 0 is option_id, slot 1 is season_type, slot 2 is team_type, slot 3
            // is voice_package_id and slot 4 is voice_type.
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = 0;
                int totalItems = default(int);
                // Example: a three-item array gives totalItems = 3. option_id, season_type and
                // team_type are read, while voice_package_id and voice_type keep their constructor
                // values and no data beyond the array is consumed.
                totalItems = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "System.Nullable`1[System.Int32] option_id");
                }
                // A nil option_id does not assign null. The member keeps whatever the constructor
                // set, so a null only survives a round trip if the constructor also leaves it
                // null.
                if (nullable0.HasValue) {
                    result.option_id = ((System.Nullable<int>)(nullable0.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "System.Nullable`1[System.Int32] season_type");
                }
                if (nullable1.HasValue) {
                    result.season_type = ((System.Nullable<int>)(nullable1.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                nullable2 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 team_type");
                }
                if (nullable2.HasValue) {
                    // team_type is read as a nullable int so that a nil can be detected. Only an
                    // actual value replaces the constructor's int.
                    result.team_type = ((int)(nullable2.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable3 = default(System.Nullable<int>);
                nullable3 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 voice_package_id");
                }
                if (nullable3.HasValue) {
                    result.voice_package_id = ((int)(nullable3.Value));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable4 = default(System.Nullable<int>);
                nullable4 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 voice_type");
                }
                if (nullable4.HasValue) {
                    result.voice_type = ((int)(nullable4.Value));
                }
                // The last increment is not read afterwards. It keeps the same pattern as the
                // other slots.
                itemsCount = (itemsCount + 1);
            }
            else {
                int itemsCount = default(int);
                // Map form: the loop runs once per key/value pair. The number of pairs comes from
                // the header, not from the number of members this type has.
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = default(string);
                    string str0 = default(string);
                    // A key must be a non-nil string. A nil key throws and ends the unpack.
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "MemberName");
                    if ((str0 != null)) {
                        key = ((string)(str0));
                    }
                    else {
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are matched by exact string equality, with voice_type tested first. If
                    // a key is repeated, each occurrence overwrites the member and the last value
                    // wins.
                    if ((key == "voice_type")) {
                        System.Nullable<int> nullable0 = default(System.Nullable<int>);
                        nullable0 = new System.Nullable<int>();
                        nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 voice_type");
                        if (nullable0.HasValue) {
                            result.voice_type = ((int)(nullable0.Value));
                        }
                    }
                    else {
                        if ((key == "voice_package_id")) {
                            System.Nullable<int> nullable1 = default(System.Nullable<int>);
                            nullable1 = new System.Nullable<int>();
                            nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 voice_package_id");
                            if (nullable1.HasValue) {
                                result.voice_package_id = ((int)(nullable1.Value));
                            }
                        }
                        else {
                            if ((key == "team_type")) {
                                System.Nullable<int> nullable2 = default(System.Nullable<int>);
                                nullable2 = new System.Nullable<int>();
                                nullable2 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "Int32 team_type");
                                if (nullable2.HasValue) {
                                    result.team_type = ((int)(nullable2.Value));
                                }
                            }
                            else {
                                if ((key == "season_type")) {
                                    System.Nullable<int> nullable3 = default(System.Nullable<int>);
                                    nullable3 = new System.Nullable<int>();
                                    nullable3 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "System.Nullable`1[System.Int32] season_type");
                                    if (nullable3.HasValue) {
                                        result.season_type = ((System.Nullable<int>)(nullable3.Value));
                                    }
                                }
                                else {
                                    if ((key == "option_id")) {
                                        System.Nullable<int> nullable4 = default(System.Nullable<int>);
                                        nullable4 = new System.Nullable<int>();
                                        nullable4 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MVoicePackage.MVoicePackageObject), "System.Nullable`1[System.Int32] option_id");
                                        if (nullable4.HasValue) {
                                            // As in the array branch, only a non-nil value is
                                            // assigned to the nullable member.
                                            result.option_id = ((System.Nullable<int>)(nullable4.Value));
                                        }
                                    }
                                    else {
                                        // The value of any unrecognized key is skipped so that the
                                        // next read lands on the next key.
                                        unpacker.Skip();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A map or array with zero entries returns an instance holding only its constructor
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
