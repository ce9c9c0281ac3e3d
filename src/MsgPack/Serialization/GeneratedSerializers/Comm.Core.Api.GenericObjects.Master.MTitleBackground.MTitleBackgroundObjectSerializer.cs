/*
 * Converts an object with four members, two ints and two strings, to and from a MessagePack map,
 * and reads it back from either a map or a positional array. The constructor fetches a string
 * serializer and an int serializer from the context once. PackToCore uses them to write every key
 * name and every value. UnpackFromCore checks whether the next value is an array header or a map
 * header and fills a new instance by position or by key. Members that are absent, nil or unknown
 * in the input leave the new instance's constructor values in place.
 */
namespace MsgPack.Serialization.GeneratedSerializers {
    using System;
    using System.Linq;
    using MsgPack;
    
    
    /// <summary>
    ///    MessagePack serializer implementation for <see cref="Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject"/>.
    ///    This class is intended to be used for framework internal only. 
    ///    Any breaking change for this class will be allowed without any notice.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_GenericObjects_Master_MTitleBackground_MTitleBackgroundObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject> {
        
        /// <summary>
        /// Used for every key name that PackToCore writes, and also for the two string values.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Used for the two int members, prefab_id and title_background_id.
        /// </summary>
        private MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_GenericObjects_Master_MTitleBackground_MTitleBackgroundObjectSerializer(SerializationContext context) : 
                base(context) {
            // The serializers are looked up once here and reused by every PackToCore call, so both
            // fields are set before any packing happens. A null schema passes no polymorphism
            // information for these plain types.
            PolymorphismSchema schema0 = default(PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            PolymorphismSchema schema1 = default(PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        ///   Packs values of each members of the specified <see cref="Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject"/> using specified <see cref="Packer"/>.
        /// </summary>
        /// <param name="packer"><see cref="Packer"/> which is used to serialize values of each members of the specified <paramref name="objectTree"/>.</param>
        /// <param name="objectTree">A <see cref="Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject"/> instance which is to be serialized.</param>
        protected override void PackToCore(Packer packer, Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject objectTree) {
            // The count of 4 must equal the number of key/value pairs written below, or a reader
            // will misparse whatever follows in the stream. Keys are written in alphabetical
            // order, which is also the slot order the array branch of UnpackFromCore expects.
            packer.PackMapHeader(4);
            this._serializer0.PackTo(packer, "prefab_id");
            this._serializer1.PackTo(packer, objectTree.prefab_id);
            this._serializer0.PackTo(packer, "queue_sheet_name");
            this._serializer0.PackTo(packer, objectTree.queue_sheet_name);
            this._serializer0.PackTo(packer, "title_background_id");
            this._serializer1.PackTo(packer, objectTree.title_background_id);
            this._serializer0.PackTo(packer, "voice_name");
            this._serializer0.PackTo(packer, objectTree.voice_name);
        }
        
        /// <summary>
        ///   Creates instance of <see cref="Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject"/> from the specified <see cref="Unpacker"/>.
        /// </summary>
        /// <param name="unpacker"><see cref="Unpacker"/> which stores serialized values,</param>
        /// <returns>Unpacked <see cref="Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject"/> object.</returns>
        protected override Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject UnpackFromCore(Unpacker unpacker) {
            // Every member starts at whatever the parameterless constructor sets, and the input
            // only overwrites the members it actually carries.
            Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject result = default(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject);
            result = new Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject();
            // Array form: values are matched by position. Slot 0 is prefab_id, slot 1 is
            // queue_sheet_name, slot 2 is title_background_id and slot 3 is voice_name.
            if (unpacker.IsArrayHeader) {
                int itemsCount = default(int);
                itemsCount = 0;
                int totalItems = default(int);
                // With a two-item array, totalItems is 2. Only prefab_id and queue_sheet_name are
                // read, and the later checks stop the method from reading past the array into the
                // next value.
                totalItems = UnpackHelpers.GetItemsCount(unpacker);
                System.Nullable<int> nullable0 = default(System.Nullable<int>);
                nullable0 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "Int32 prefab_id");
                }
                // A nil slot or a skipped slot leaves HasValue false, so prefab_id keeps its
                // constructor value instead of becoming 0.
                if (nullable0.HasValue) {
                    result.prefab_id = ((int)(nullable0.Value));
                }
                itemsCount = (itemsCount + 1);
                string str0 = default(string);
                str0 = null;
                if ((itemsCount < totalItems)) {
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "System.String queue_sheet_name");
                }
                // A nil string is not assigned, so queue_sheet_name keeps its constructor value
                // rather than becoming null.
                if ((str0 != null)) {
                    result.queue_sheet_name = ((string)(str0));
                }
                itemsCount = (itemsCount + 1);
                System.Nullable<int> nullable1 = default(System.Nullable<int>);
                nullable1 = new System.Nullable<int>();
                if ((itemsCount < totalItems)) {
                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "Int32 title_background_id");
                }
                if (nullable1.HasValue) {
                    result.title_background_id = ((int)(nullable1.Value));
                }
                itemsCount = (itemsCount + 1);
                string str1 = default(string);
                str1 = null;
                if ((itemsCount < totalItems)) {
                    str1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "System.String voice_name");
                }
                if ((str1 != null)) {
                    result.voice_name = ((string)(str1));
                }
                // The counter is still incremented after the last slot, even though nothing reads
                // it afterwards. The pattern stays the same for every member.
                itemsCount = (itemsCount + 1);
            }
            else {
                // Map form: the pairs can arrive in any order, and each key decides which member
                // the following value goes to.
                int itemsCount = default(int);
                itemsCount = UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1)) {
                    string key = default(string);
                    string str0 = default(string);
                    str0 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "MemberName");
                    if ((str0 != null)) {
                        key = ((string)(str0));
                    }
                    else {
                        // A nil key cannot be matched to any member, so it aborts the whole unpack
                        // with an exception.
                        throw SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // If a key appears twice, each occurrence overwrites the member, so the last
                    // value wins.
                    if ((key == "voice_name")) {
                        string str1 = default(string);
                        str1 = null;
                        str1 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "System.String voice_name");
                        if ((str1 != null)) {
                            result.voice_name = ((string)(str1));
                        }
                    }
                    else {
                        if ((key == "title_background_id")) {
                            System.Nullable<int> nullable0 = default(System.Nullable<int>);
                            nullable0 = new System.Nullable<int>();
                            nullable0 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "Int32 title_background_id");
                            if (nullable0.HasValue) {
                                result.title_background_id = ((int)(nullable0.Value));
                            }
                        }
                        else {
                            if ((key == "queue_sheet_name")) {
                                string str2 = default(string);
                                str2 = null;
                                str2 = UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "System.String queue_sheet_name");
                                if ((str2 != null)) {
                                    result.queue_sheet_name = ((string)(str2));
                                }
                            }
                            else {
                                if ((key == "prefab_id")) {
                                    System.Nullable<int> nullable1 = default(System.Nullable<int>);
                                    nullable1 = new System.Nullable<int>();
                                    nullable1 = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.Master.MTitleBackground.MTitleBackgroundObject), "Int32 prefab_id");
                                    if (nullable1.HasValue) {
                                        result.prefab_id = ((int)(nullable1.Value));
                                    }
                                }
                                else {
                                    // Unknown keys have their value skipped so that the next
                                    // iteration starts at the next key. Without this, the loop
                                    // would read that value as a key.
                                    unpacker.Skip();
                                }
                            }
                        }
                    }
                }
            }
            // A zero-entry map or a zero-item array returns an instance that has only its
            // constructor values.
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
