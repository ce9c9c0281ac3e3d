/*
 * Converts Root, a response envelope holding a nested Main body plus string and integer status
 * fields, to and from MessagePack. PackToCore writes an eight-entry map with its keys in
 * alphabetical order, sending the string members through one string serializer, the two integers
 * through an int serializer and body through the serializer for Main. UnpackFromCore reads either
 * that map or an array holding the same eight members by position, in the same alphabetical order.
 * It starts from a new Root, so any member the input does not supply keeps its constructor value.
 * The body member is the only nested value, and when it is a collection it is read through a
 * bounded subtree reader.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Info.Low.Response.Root which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_RootSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Root>
    {
        
        /// <summary>
        /// String serializer used for every map key and also for the string members dialog_message,
        /// error_message, exception_file, execute_date and reason_phrase.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Serializer for the nested body, taken from the context so that Main's own serializer
        /// decides the inner layout.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Main> _serializer1;
        
        /// <summary>
        /// Int serializer shared by exception_line and status_code when packing.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Info_Low_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // Null schemas request the context's default, non-polymorphic serializer for each of
            // the three types.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Main>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Root objectTree)
        {
            // This count must match the eight key/value pairs below; changing the member set means
            // updating it and the positional unpack order together.
            packer.PackMapHeader(8);
            // Keys are written in alphabetical order, which is also the order of positions that
            // the array branch expects.
            this._serializer0.PackTo(packer, "body");
            // The Main serializer writes the whole nested structure in place as the value of this
            // entry.
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            // exception_line is an int, so it goes through _serializer2 rather than the string
            // serializer.
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }
        
        protected override global::Comm.Core.Api.Info.Low.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Info.Low.Response.Root result = default(global::Comm.Core.Api.Info.Low.Response.Root);
            result = new global::Comm.Core.Api.Info.Low.Response.Root();
            // Array branch: members are taken by position in alphabetical key order: body,
            // dialog_message, error_message, exception_file, exception_line, execute_date,
            // reason_phrase, status_code.
            if (unpacker.IsArrayHeader)
            {
                // itemsCount is the position about to be read and itemsCount1 is the array length.
                // A member is read only while itemsCount < itemsCount1, so a short array fills the
                // leading members and leaves the rest as constructed; for example, a three-item
                // array sets only body, dialog_message and error_message.
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::Comm.Core.Api.Info.Low.Response.Main nullable1 = default(global::Comm.Core.Api.Info.Low.Response.Main);
                nullable1 = null;
                if ((itemsCount < itemsCount1))
                {
                    // Read advances onto the body item; if the input runs out here, a missing-item
                    // error is raised for position 0.
                    if (!unpacker.Read())
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A scalar item is handed straight to the Main serializer, while a nested
                    // array or map is read through a subtree.
                    if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader))
                    {
                        nullable1 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker subtreeUnpacker2 = default(global::MsgPack.Unpacker);
                        // The subtree reader confines the Main serializer to this one collection,
                        // and the finally block disposes it whether or not the nested unpack
                        // throws.
                        subtreeUnpacker2 = unpacker.ReadSubtree();
                        try
                        {
                            nullable1 = this._serializer1.UnpackFrom(subtreeUnpacker2);
                        }
                        finally
                        {
                            if ((subtreeUnpacker2 != null))
                            {
                                subtreeUnpacker2.Dispose();
                            }
                        }
                    }
                }
                // A null body is not assigned, so result.body keeps whatever the Root constructor
                // set.
                if ((nullable1 != null))
                {
                    result.body = nullable1;
                }
                // The position advances even when the item was absent, which keeps every later
                // member tied to its own slot.
                itemsCount = (itemsCount + 1);
                string nullable2 = default(string);
                nullable2 = default(string);
                if ((itemsCount < itemsCount1))
                {
                    // String items are read by the helper directly, with no separate Read call; a
                    // null result leaves the member unchanged.
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String dialog_message");
                }
                if ((nullable2 != null))
                {
                    result.dialog_message = nullable2;
                }
                itemsCount = (itemsCount + 1);
                string nullable3 = default(string);
                nullable3 = default(string);
                if ((itemsCount < itemsCount1))
                {
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String error_message");
                }
                if ((nullable3 != null))
                {
                    result.error_message = nullable3;
                }
                itemsCount = (itemsCount + 1);
                string nullable4 = default(string);
                nullable4 = default(string);
                if ((itemsCount < itemsCount1))
                {
                    nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String exception_file");
                }
                if ((nullable4 != null))
                {
                    result.exception_file = nullable4;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable5 = default(global::System.Nullable<int>);
                nullable5 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    // For integer members, a helper result without a value skips the assignment
                    // and leaves the int at its constructor value.
                    nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "Int32 exception_line");
                }
                if (nullable5.HasValue)
                {
                    result.exception_line = nullable5.Value;
                }
                itemsCount = (itemsCount + 1);
                string nullable6 = default(string);
                nullable6 = default(string);
                if ((itemsCount < itemsCount1))
                {
                    nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String execute_date");
                }
                if ((nullable6 != null))
                {
                    result.execute_date = nullable6;
                }
                itemsCount = (itemsCount + 1);
                string nullable7 = default(string);
                nullable7 = default(string);
                if ((itemsCount < itemsCount1))
                {
                    nullable7 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String reason_phrase");
                }
                if ((nullable7 != null))
                {
                    result.reason_phrase = nullable7;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable8 = default(global::System.Nullable<int>);
                nullable8 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable8 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "Int32 status_code");
                }
                if (nullable8.HasValue)
                {
                    result.status_code = nullable8.Value;
                }
                // Items beyond the eighth position are not read by this branch.
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map branch: pairs may arrive in any order and in any number, and each iteration
                // reads one key and exactly one value.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "MemberName");
                    if ((memberName1 != null))
                    {
                        memberName = memberName1;
                    }
                    else
                    {
                        // A nil key cannot be matched to a member, so unpacking stops with an
                        // error.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are compared with ordinal string equality in reverse alphabetical
                    // order; because the names are distinct, the order of the tests does not
                    // change the outcome. A key that appears twice is assigned twice, so the later
                    // value wins unless that later read yields nothing.
                    if ((memberName == "status_code"))
                    {
                        global::System.Nullable<int> nullable9 = default(global::System.Nullable<int>);
                        nullable9 = default(global::System.Nullable<int>);
                        nullable9 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "Int32 status_code");
                        if (nullable9.HasValue)
                        {
                            result.status_code = nullable9.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "reason_phrase"))
                        {
                            string nullable10 = default(string);
                            nullable10 = default(string);
                            nullable10 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String reason_phrase");
                            if ((nullable10 != null))
                            {
                                result.reason_phrase = nullable10;
                            }
                        }
                        else
                        {
                            if ((memberName == "execute_date"))
                            {
                                string nullable11 = default(string);
                                nullable11 = default(string);
                                nullable11 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String execute_date");
                                if ((nullable11 != null))
                                {
                                    result.execute_date = nullable11;
                                }
                            }
                            else
                            {
                                if ((memberName == "exception_line"))
                                {
                                    global::System.Nullable<int> nullable12 = default(global::System.Nullable<int>);
                                    nullable12 = default(global::System.Nullable<int>);
                                    nullable12 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "Int32 exception_line");
                                    if (nullable12.HasValue)
                                    {
                                        result.exception_line = nullable12.Value;
                                    }
                                }
                                else
                                {
                                    if ((memberName == "exception_file"))
                                    {
                                        string nullable13 = default(string);
                                        nullable13 = default(string);
                                        nullable13 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String exception_file");
                                        if ((nullable13 != null))
                                        {
                                            result.exception_file = nullable13;
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "error_message"))
                                        {
                                            string nullable14 = default(string);
                                            nullable14 = default(string);
                                            nullable14 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String error_message");
                                            if ((nullable14 != null))
                                            {
                                                result.error_message = nullable14;
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "dialog_message"))
                                            {
                                                string nullable15 = default(string);
                                                nullable15 = default(string);
                                                nullable15 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Root), "System.String dialog_message");
                                                if ((nullable15 != null))
                                                {
                                                    result.dialog_message = nullable15;
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "body"))
                                                {
                                                    global::Comm.Core.Api.Info.Low.Response.Main nullable16 = default(global::Comm.Core.Api.Info.Low.Response.Main);
                                                    nullable16 = null;
                                                    // This works the same as the array branch, except
                                                    // that a missing body item reports the pair index i0
                                                    // instead of 0.
                                                    if (!unpacker.Read())
                                                    {
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i0);
                                                    }
                                                    if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader))
                                                    {
                                                        nullable16 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else
                                                    {
                                                        global::MsgPack.Unpacker subtreeUnpacker4 = default(global::MsgPack.Unpacker);
                                                        // The subtree confines the Main serializer to the
                                                        // body collection, so the keys that follow body stay
                                                        // for this loop; disposal in finally runs on both
                                                        // success and failure.
                                                        subtreeUnpacker4 = unpacker.ReadSubtree();
                                                        try
                                                        {
                                                            nullable16 = this._serializer1.UnpackFrom(subtreeUnpacker4);
                                                        }
                                                        finally
                                                        {
                                                            if ((subtreeUnpacker4 != null))
                                                            {
                                                                subtreeUnpacker4.Dispose();
                                                            }
                                                        }
                                                    }
                                                    // As in the array branch, a null body leaves the
                                                    // constructor value in place.
                                                    if ((nullable16 != null))
                                                    {
                                                        result.body = nullable16;
                                                    }
                                                }
                                                else
                                                {
                                                    // The value of an unrecognised key is skipped, so
                                                    // the next iteration reads the following key rather
                                                    // than leftover value data.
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
            return result;
        }
        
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
