/*
 * Converts the friend accept-list read response root between its object form and MessagePack,
 * handling seven fields: five strings and two integers. The constructor fetches one string
 * serializer and one int serializer from the shared context. PackToCore uses them to write a
 * seven-entry map whose keys follow alphabetical order. UnpackFromCore accepts either a positional
 * array read in that same alphabetical order, or a keyed map in any order. In both forms, a nil or
 * absent value leaves the property as the parameterless constructor set it.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Acceptlistread_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Friend.Acceptlistread.Response.Root>
    {
        
        /// <summary>
        /// Shared string serializer. It writes every map key and also the five string-valued
        /// properties, so keys and values come out with the same string encoding.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Int serializer for the two integer properties, exception_line and status_code.
        /// </summary>
        private MessagePackSerializer<int> _serializer1;
        
        /// <summary>
        /// The context supplies the member serializers below and is also handed to the base class.
        /// </summary>
        public Comm_Core_Api_Friend_Acceptlistread_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // A null schema asks the context for its default serializer with no polymorphism
            // settings. Both lookups happen once here, so every pack and unpack call reuses the
            // same instances.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        /// <summary>
        /// Writes the object as a map: first the header, then for each member a key string followed
        /// by its value, so a reader can match members by name, not by position.
        /// </summary>
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Friend.Acceptlistread.Response.Root objectTree)
        {
            // The header count must equal the number of key/value pairs written below. Adding or
            // removing a member without changing 7 yields a map a reader will misparse.
            packer.PackMapHeader(7);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            // This value goes through the int serializer, not the string one, so exception_line is
            // encoded as a MessagePack integer while its key stays a string.
            this._serializer1.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer1.PackTo(packer, objectTree.status_code);
        }
        
        /// <summary>
        /// Builds a fresh Root and fills it from the value the unpacker has already read, which is
        /// checked below for being an array header; otherwise it is treated as a map. Any member
        /// the input does not supply keeps its constructed value.
        /// </summary>
        protected override Comm.Core.Api.Friend.Acceptlistread.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Friend.Acceptlistread.Response.Root result = default(Comm.Core.Api.Friend.Acceptlistread.Response.Root);
            result = new Comm.Core.Api.Friend.Acceptlistread.Response.Root();
            // Array form: members are taken by position in the same alphabetical order PackToCore
            // uses for its keys, so index 0 is dialog_message and index 6 is status_code.
            if ((unpacker.IsArrayHeader == true))
            {
                int i = default(int);
                int itemsCount = default(int);
                // itemsCount is the array length, and each slot is read only while i is below it.
                // For a three-item array, dialog_message, error_message and exception_file are
                // read; i then reaches 3, and the last four members are left untouched without
                // touching the stream. This method reads no item past the seventh.
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                string nullable0 = default(string);
                if ((i < itemsCount))
                {
                    nullable0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String dialog_message");
                }
                // A nil string comes back as null and is not assigned, so a nil item and a missing
                // slot leave the property the same way.
                if ((nullable0 != null))
                {
                    result.dialog_message = ((string)(nullable0));
                }
                i = (i + 1);
                string nullable1 = default(string);
                if ((i < itemsCount))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String error_message");
                }
                if ((nullable1 != null))
                {
                    result.error_message = ((string)(nullable1));
                }
                i = (i + 1);
                string nullable2 = default(string);
                if ((i < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String exception_file");
                }
                if ((nullable2 != null))
                {
                    result.exception_file = ((string)(nullable2));
                }
                i = (i + 1);
                int? nullable3 = default(int?);
                if ((i < itemsCount))
                {
                    // Reads an Int32 that may be nil. HasValue is false both for nil and for a
                    // slot that was never read, and either way exception_line keeps its
                    // constructed value.
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "Int32 exception_line");
                }
                if ((nullable3.HasValue == true))
                {
                    result.exception_line = ((int)(nullable3));
                }
                i = (i + 1);
                string nullable4 = default(string);
                if ((i < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String execute_date");
                }
                if ((nullable4 != null))
                {
                    result.execute_date = ((string)(nullable4));
                }
                i = (i + 1);
                string nullable5 = default(string);
                if ((i < itemsCount))
                {
                    nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String reason_phrase");
                }
                if ((nullable5 != null))
                {
                    result.reason_phrase = ((string)(nullable5));
                }
                i = (i + 1);
                int? nullable6 = default(int?);
                if ((i < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "Int32 status_code");
                }
                if ((nullable6.HasValue == true))
                {
                    result.status_code = ((int)(nullable6));
                }
                i = (i + 1);
            }
            else
            {
                // Map form: itemsCount is the number of key/value pairs. Each pass of the loop
                // consumes exactly one key and one value, which keeps the stream aligned on the
                // next key.
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
                {
                    string memberName = default(string);
                    string nullable7 = default(string);
                    // Keys must be non-nil strings. A nil key aborts the whole unpack with an
                    // exception instead of being skipped.
                    nullable7 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "MemberName");
                    if ((nullable7 != null))
                    {
                        memberName = ((string)(nullable7));
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are compared with ordinal, case-sensitive string equality, so
                    // "Status_Code" would fall through to Skip. If a key appears twice, a later
                    // non-nil value overwrites the earlier one.
                    if ((memberName == "status_code"))
                    {
                        int? nullable8 = default(int?);
                        nullable8 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "Int32 status_code");
                        if ((nullable8.HasValue == true))
                        {
                            result.status_code = ((int)(nullable8));
                        }
                    }
                    else
                    {
                        if ((memberName == "reason_phrase"))
                        {
                            string nullable9 = default(string);
                            nullable9 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String reason_phrase");
                            if ((nullable9 != null))
                            {
                                result.reason_phrase = ((string)(nullable9));
                            }
                        }
                        else
                        {
                            if ((memberName == "execute_date"))
                            {
                                string nullable10 = default(string);
                                nullable10 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String execute_date");
                                if ((nullable10 != null))
                                {
                                    result.execute_date = ((string)(nullable10));
                                }
                            }
                            else
                            {
                                if ((memberName == "exception_line"))
                                {
                                    int? nullable11 = default(int?);
                                    nullable11 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "Int32 exception_line");
                                    if ((nullable11.HasValue == true))
                                    {
                                        result.exception_line = ((int)(nullable11));
                                    }
                                }
                                else
                                {
                                    if ((memberName == "exception_file"))
                                    {
                                        string nullable12 = default(string);
                                        nullable12 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String exception_file");
                                        if ((nullable12 != null))
                                        {
                                            result.exception_file = ((string)(nullable12));
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "error_message"))
                                        {
                                            string nullable13 = default(string);
                                            nullable13 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String error_message");
                                            if ((nullable13 != null))
                                            {
                                                result.error_message = ((string)(nullable13));
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "dialog_message"))
                                            {
                                                string nullable14 = default(string);
                                                nullable14 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Acceptlistread.Response.Root), "System.String dialog_message");
                                                if ((nullable14 != null))
                                                {
                                                    result.dialog_message = ((string)(nullable14));
                                                }
                                            }
                                            else
                                            {
                                                // The value under an unrecognized key is skipped, so
                                                // the next pass starts on a key rather than on
                                                // leftover value data.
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
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition holds, otherwise whenFalse. Being an ordinary call, both
        /// arguments are evaluated before it runs, unlike the ?: operator.
        /// </summary>
        private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
        {
            if (condition)
            {
                return whenTrue;
            }
            else
            {
                return whenFalse;
            }
        }
    }
}
