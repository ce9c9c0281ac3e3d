/*
 * Converts the friend-agree request and response objects between object form and MessagePack, with
 * one serializer class per type. The request serializer carries a single list of uint player ids.
 * The response Main serializer carries two friend-list arrays, their date strings and two integer
 * flags. The response Root serializer nests a Main under the key body beside the status and
 * diagnostic fields, and delegates the body to whichever Main serializer the context returns. Each
 * class fetches its member serializers from the context once in its constructor, packs a map with
 * alphabetically ordered keys, and unpacks either a positional array in that order or a keyed map
 * in any order, skipping unknown keys.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Agree_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Friend.Agree.Request.Main>
    {
        
        /// <summary>
        /// Writes the one map key; the value goes through _serializer1.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Serializer for the uint array held by target_player_id_list, obtained once from the
        /// context.
        /// </summary>
        private MessagePackSerializer<uint[]> _serializer1;
        
        public Comm_Core_Api_Friend_Agree_Request_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // A null schema requests the context's default serializer for each type, with no
            // polymorphism settings.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<uint[]>(schema1);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Friend.Agree.Request.Main objectTree)
        {
            // Exactly one key/value pair follows, so the header count is 1. It has to change
            // together with the number of PackTo pairs below.
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "target_player_id_list");
            // The whole array is written as one nested value by the array serializer; the property
            // is passed as it stands, including when it is null.
            this._serializer1.PackTo(packer, objectTree.target_player_id_list);
        }
        
        /// <summary>
        /// Starts from a new Main. target_player_id_list keeps its constructed value unless the
        /// input holds a non-nil list for it.
        /// </summary>
        protected override Comm.Core.Api.Friend.Agree.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Friend.Agree.Request.Main result = default(Comm.Core.Api.Friend.Agree.Request.Main);
            result = new Comm.Core.Api.Friend.Agree.Request.Main();
            // Array form: position 0 is target_player_id_list, the only member of this type.
            if ((unpacker.IsArrayHeader == true))
            {
                int i = default(int);
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                uint[] nullable0 = default(uint[]);
                // An empty array reads nothing here, so the list keeps its default and the stream
                // is not advanced.
                if ((i < itemsCount))
                {
                    // Unlike the string and int helpers, a nested value has to be read explicitly
                    // first. Running out of input at this point is reported as a missing item at
                    // index 0.
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A value that is not a container, such as nil, is passed straight to the
                    // array serializer on the current unpacker.
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        // For an array or map, ReadSubtree yields a reader bounded to that one
                        // value, so the element serializer cannot read beyond it. Disposing it in
                        // finally, also when unpacking throws, ends the subtree read before the
                        // parent reader goes on.
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // If the array serializer yields null, the property is not assigned and keeps its
                // constructed value.
                if ((nullable0 != null))
                {
                    result.target_player_id_list = ((uint[])(nullable0));
                }
                i = (i + 1);
            }
            else
            {
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                // Map form: each pass consumes one key and then exactly one value, keeping the
                // stream positioned on the next key.
                for (int i = 0; (i < itemsCount); i = (i + 1))
                {
                    string memberName = default(string);
                    string nullable1 = default(string);
                    // A nil key throws instead of being skipped, so a map with a nil key fails as
                    // a whole.
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Request.Main), "MemberName");
                    if ((nullable1 != null))
                    {
                        memberName = ((string)(nullable1));
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "target_player_id_list"))
                    {
                        uint[] nullable2 = default(uint[]);
                        // Unlike the array branch, which reports the fixed position 0, a missing
                        // value here reports the pair index i; a failure on the third pair reports
                        // 2.
                        if ((unpacker.Read() == false))
                        {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                        }
                        // Same container check as in the array form: scalars go straight to the
                        // serializer, and arrays or maps go through a bounded subtree.
                        if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                    == false))
                        {
                            nullable2 = this._serializer1.UnpackFrom(unpacker);
                        }
                        else
                        {
                            global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                            subtreeUnpacker = unpacker.ReadSubtree();
                            try
                            {
                                nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker);
                            }
                            finally
                            {
                                if ((subtreeUnpacker != null))
                                {
                                    subtreeUnpacker.Dispose();
                                }
                            }
                        }
                        if ((nullable2 != null))
                        {
                            result.target_player_id_list = ((uint[])(nullable2));
                        }
                    }
                    else
                    {
                        // Keys other than target_player_id_list have their values skipped, so
                        // extra fields in the input do not break the read.
                        unpacker.Skip();
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Returns whenTrue when condition holds, otherwise whenFalse. Both arguments are evaluated
        /// before the call, unlike with the ?: operator.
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
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Agree_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Friend.Agree.Response.Main>
    {
        
        /// <summary>
        /// String serializer used for all six keys and for the two date values.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Shared by friend_accept_list and friend_list, since both properties hold arrays of the
        /// same element type.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]> _serializer1;
        
        /// <summary>
        /// Int serializer for partial_failure_flag and partial_full_flag.
        /// </summary>
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Friend_Agree_Response_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // Each member serializer is fetched from the context once, with a null schema that
            // selects its default, non-polymorphic serializer.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Friend.Agree.Response.Main objectTree)
        {
            // Six pairs follow in alphabetical key order: the accept list and its date, the friend
            // list and its date, then the failure flag and the full flag. The 6 must match the
            // pairs written below.
            packer.PackMapHeader(6);
            this._serializer0.PackTo(packer, "friend_accept_list");
            // Each list is written as one nested value by the shared array serializer, directly
            // after its key.
            this._serializer1.PackTo(packer, objectTree.friend_accept_list);
            this._serializer0.PackTo(packer, "friend_accept_list_date");
            // Date values are written as strings through the same serializer as the keys.
            this._serializer0.PackTo(packer, objectTree.friend_accept_list_date);
            this._serializer0.PackTo(packer, "friend_list");
            this._serializer1.PackTo(packer, objectTree.friend_list);
            this._serializer0.PackTo(packer, "friend_list_date");
            this._serializer0.PackTo(packer, objectTree.friend_list_date);
            this._serializer0.PackTo(packer, "partial_failure_flag");
            // Both flags are written as MessagePack integers through the int serializer.
            this._serializer2.PackTo(packer, objectTree.partial_failure_flag);
            this._serializer0.PackTo(packer, "partial_full_flag");
            this._serializer2.PackTo(packer, objectTree.partial_full_flag);
        }
        
        /// <summary>
        /// Creates a new Main and fills it from the value already read, which is either an array
        /// header or a map. Members missing from the input, or given as nil, keep their constructed
        /// values.
        /// </summary>
        protected override Comm.Core.Api.Friend.Agree.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Friend.Agree.Response.Main result = default(Comm.Core.Api.Friend.Agree.Response.Main);
            result = new Comm.Core.Api.Friend.Agree.Response.Main();
            // Array form positions are 0 friend_accept_list, 1 friend_accept_list_date, 2
            // friend_list, 3 friend_list_date, 4 partial_failure_flag and 5 partial_full_flag,
            // matching the key order used when packing.
            if ((unpacker.IsArrayHeader == true))
            {
                int i = default(int);
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable0 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((i < itemsCount))
                {
                    // An array item needs an explicit Read before its type can be checked. Hitting
                    // the end of input here reports missing item 0.
                    if ((unpacker.Read() == false))
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        // The nested list is read through a subtree bounded to that one value, and
                        // the subtree is disposed in finally, so the parent reader resumes after
                        // the list even if element unpacking fails.
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // A null result leaves friend_accept_list as constructed.
                if ((nullable0 != null))
                {
                    result.friend_accept_list = ((Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[])(nullable0));
                }
                i = (i + 1);
                string nullable1 = default(string);
                if ((i < itemsCount))
                {
                    // The string helper reads the next value itself, so no explicit Read precedes
                    // this slot, unlike the array slots.
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "System.String friend_accept_list_date");
                }
                if ((nullable1 != null))
                {
                    result.friend_accept_list_date = ((string)(nullable1));
                }
                i = (i + 1);
                Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable2 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                if ((i < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // The fixed 2 matches friend_list's array position, so a failure names the
                        // slot that was expected.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
                    }
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        nullable2 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            nullable2 = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // The two lists are assigned independently, so one may be filled while the other
                // keeps its constructed value.
                if ((nullable2 != null))
                {
                    result.friend_list = ((Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[])(nullable2));
                }
                i = (i + 1);
                string nullable3 = default(string);
                if ((i < itemsCount))
                {
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "System.String friend_list_date");
                }
                if ((nullable3 != null))
                {
                    result.friend_list_date = ((string)(nullable3));
                }
                i = (i + 1);
                int? nullable4 = default(int?);
                // Example: a four-item array fills both lists and both dates. i then reaches 4, so
                // neither flag is read and both keep their defaults.
                if ((i < itemsCount))
                {
                    nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "Int32 partial_failure_flag");
                }
                // A nil flag or an unread slot leaves HasValue false, and partial_failure_flag is
                // not assigned.
                if ((nullable4.HasValue == true))
                {
                    result.partial_failure_flag = ((int)(nullable4));
                }
                i = (i + 1);
                int? nullable5 = default(int?);
                if ((i < itemsCount))
                {
                    nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "Int32 partial_full_flag");
                }
                if ((nullable5.HasValue == true))
                {
                    result.partial_full_flag = ((int)(nullable5));
                }
                // Items past the sixth are not read by this method.
                i = (i + 1);
            }
            else
            {
                // Map form: itemsCount is the number of key/value pairs, and each pass reads one
                // key and one value.
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
                {
                    string memberName = default(string);
                    string nullable6 = default(string);
                    // The key must be a non-nil string; a nil key throws and ends the unpack.
                    nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "MemberName");
                    if ((nullable6 != null))
                    {
                        memberName = ((string)(nullable6));
                    }
                    else
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are tested in reverse alphabetical order. The order does not change the
                    // result, because each key matches at most one branch by ordinal,
                    // case-sensitive equality.
                    if ((memberName == "partial_full_flag"))
                    {
                        int? nullable7 = default(int?);
                        nullable7 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "Int32 partial_full_flag");
                        if ((nullable7.HasValue == true))
                        {
                            result.partial_full_flag = ((int)(nullable7));
                        }
                    }
                    else
                    {
                        if ((memberName == "partial_failure_flag"))
                        {
                            int? nullable8 = default(int?);
                            nullable8 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "Int32 partial_failure_flag");
                            if ((nullable8.HasValue == true))
                            {
                                result.partial_failure_flag = ((int)(nullable8));
                            }
                        }
                        else
                        {
                            if ((memberName == "friend_list_date"))
                            {
                                string nullable9 = default(string);
                                nullable9 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "System.String friend_list_date");
                                if ((nullable9 != null))
                                {
                                    result.friend_list_date = ((string)(nullable9));
                                }
                            }
                            else
                            {
                                if ((memberName == "friend_list"))
                                {
                                    Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable10 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                                    if ((unpacker.Read() == false))
                                    {
                                        // A missing list value reports the pair index i, not the
                                        // array position used in the array form.
                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                    }
                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                == false))
                                    {
                                        nullable10 = this._serializer1.UnpackFrom(unpacker);
                                    }
                                    else
                                    {
                                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                        // A bounded subtree keeps the array serializer from
                                        // reading past the friend_list value, and disposing it in
                                        // finally ends the subtree before the next key is read.
                                        subtreeUnpacker = unpacker.ReadSubtree();
                                        try
                                        {
                                            nullable10 = this._serializer1.UnpackFrom(subtreeUnpacker);
                                        }
                                        finally
                                        {
                                            if ((subtreeUnpacker != null))
                                            {
                                                subtreeUnpacker.Dispose();
                                            }
                                        }
                                    }
                                    // A null list is ignored. If friend_list appears twice, a
                                    // later non-null list replaces the earlier one.
                                    if ((nullable10 != null))
                                    {
                                        result.friend_list = ((Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[])(nullable10));
                                    }
                                }
                                else
                                {
                                    if ((memberName == "friend_accept_list_date"))
                                    {
                                        string nullable11 = default(string);
                                        nullable11 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Main), "System.String friend_accept_list_date");
                                        if ((nullable11 != null))
                                        {
                                            result.friend_accept_list_date = ((string)(nullable11));
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "friend_accept_list"))
                                        {
                                            Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[] nullable12 = default(Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[]);
                                            if ((unpacker.Read() == false))
                                            {
                                                // Reports the pair index i when input ends before
                                                // the accept list's value.
                                                throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                            }
                                            if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                        == false))
                                            {
                                                nullable12 = this._serializer1.UnpackFrom(unpacker);
                                            }
                                            else
                                            {
                                                global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                subtreeUnpacker = unpacker.ReadSubtree();
                                                try
                                                {
                                                    nullable12 = this._serializer1.UnpackFrom(subtreeUnpacker);
                                                }
                                                finally
                                                {
                                                    if ((subtreeUnpacker != null))
                                                    {
                                                        subtreeUnpacker.Dispose();
                                                    }
                                                }
                                            }
                                            if ((nullable12 != null))
                                            {
                                                result.friend_accept_list = ((Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject[])(nullable12));
                                            }
                                        }
                                        else
                                        {
                                            // The value under any unrecognized key is skipped, so
                                            // the loop stays aligned on keys.
                                            unpacker.Skip();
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
        /// Returns whenTrue when condition holds, else whenFalse. Both arguments are evaluated
        /// before the call.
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
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Friend_Agree_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Friend.Agree.Response.Root>
    {
        
        /// <summary>
        /// String serializer for all eight keys and the four string-valued status fields.
        /// </summary>
        private MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Serializer for the nested body, taken from the context. The encoding of body is whatever
        /// the context supplies for Main.
        /// </summary>
        private MessagePackSerializer<Comm.Core.Api.Friend.Agree.Response.Main> _serializer1;
        
        /// <summary>
        /// Int serializer for exception_line and status_code.
        /// </summary>
        private MessagePackSerializer<int> _serializer2;
        
        public Comm_Core_Api_Friend_Agree_Response_RootSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<Comm.Core.Api.Friend.Agree.Response.Main>(schema1);
            global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema2 = null;
            this._serializer2 = context.GetSerializer<int>(schema2);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Friend.Agree.Response.Root objectTree)
        {
            // Eight pairs follow. body comes first because "body" sorts before the other keys, and
            // then come the seven status fields in the same order as in the accept-list read
            // response root.
            packer.PackMapHeader(8);
            this._serializer0.PackTo(packer, "body");
            // The body is written by its own serializer as one nested value inside this map,
            // directly after its key.
            this._serializer1.PackTo(packer, objectTree.body);
            this._serializer0.PackTo(packer, "dialog_message");
            this._serializer0.PackTo(packer, objectTree.dialog_message);
            this._serializer0.PackTo(packer, "error_message");
            this._serializer0.PackTo(packer, objectTree.error_message);
            this._serializer0.PackTo(packer, "exception_file");
            this._serializer0.PackTo(packer, objectTree.exception_file);
            this._serializer0.PackTo(packer, "exception_line");
            // exception_line goes through the int serializer, so it is written as an integer while
            // its key is a string.
            this._serializer2.PackTo(packer, objectTree.exception_line);
            this._serializer0.PackTo(packer, "execute_date");
            this._serializer0.PackTo(packer, objectTree.execute_date);
            this._serializer0.PackTo(packer, "reason_phrase");
            this._serializer0.PackTo(packer, objectTree.reason_phrase);
            this._serializer0.PackTo(packer, "status_code");
            this._serializer2.PackTo(packer, objectTree.status_code);
        }
        
        /// <summary>
        /// Creates a new Root and fills it from the already-read value, as a positional array or as
        /// a keyed map. Absent or nil members keep their constructed values.
        /// </summary>
        protected override Comm.Core.Api.Friend.Agree.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            Comm.Core.Api.Friend.Agree.Response.Root result = default(Comm.Core.Api.Friend.Agree.Response.Root);
            result = new Comm.Core.Api.Friend.Agree.Response.Root();
            // Array form: position 0 is body, and positions 1 to 7 are dialog_message,
            // error_message, exception_file, exception_line, execute_date, reason_phrase and
            // status_code.
            if ((unpacker.IsArrayHeader == true))
            {
                int i = default(int);
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                Comm.Core.Api.Friend.Agree.Response.Main nullable0 = default(Comm.Core.Api.Friend.Agree.Response.Main);
                if ((i < itemsCount))
                {
                    if ((unpacker.Read() == false))
                    {
                        // The nested body needs an explicit Read. Running out of input at position
                        // 0 reports missing item 0.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A scalar body such as nil goes straight to the Main serializer. A map or
                    // array body is read through a subtree bounded to that one value.
                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                == false))
                    {
                        nullable0 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        // Disposing the subtree in finally ends the body read, also when the Main
                        // serializer throws, before the parent reader continues with position 1.
                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                        subtreeUnpacker = unpacker.ReadSubtree();
                        try
                        {
                            nullable0 = this._serializer1.UnpackFrom(subtreeUnpacker);
                        }
                        finally
                        {
                            if ((subtreeUnpacker != null))
                            {
                                subtreeUnpacker.Dispose();
                            }
                        }
                    }
                }
                // If the Main serializer yields null, body is not assigned.
                if ((nullable0 != null))
                {
                    result.body = ((Comm.Core.Api.Friend.Agree.Response.Main)(nullable0));
                }
                i = (i + 1);
                string nullable1 = default(string);
                if ((i < itemsCount))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String dialog_message");
                }
                if ((nullable1 != null))
                {
                    result.dialog_message = ((string)(nullable1));
                }
                i = (i + 1);
                string nullable2 = default(string);
                if ((i < itemsCount))
                {
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String error_message");
                }
                if ((nullable2 != null))
                {
                    result.error_message = ((string)(nullable2));
                }
                i = (i + 1);
                string nullable3 = default(string);
                if ((i < itemsCount))
                {
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String exception_file");
                }
                if ((nullable3 != null))
                {
                    result.exception_file = ((string)(nullable3));
                }
                i = (i + 1);
                int? nullable4 = default(int?);
                if ((i < itemsCount))
                {
                    // A nil exception_line or an unread slot leaves HasValue false, and the
                    // property is not assigned.
                    nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "Int32 exception_line");
                }
                if ((nullable4.HasValue == true))
                {
                    result.exception_line = ((int)(nullable4));
                }
                i = (i + 1);
                string nullable5 = default(string);
                if ((i < itemsCount))
                {
                    nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String execute_date");
                }
                if ((nullable5 != null))
                {
                    result.execute_date = ((string)(nullable5));
                }
                i = (i + 1);
                string nullable6 = default(string);
                if ((i < itemsCount))
                {
                    nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String reason_phrase");
                }
                if ((nullable6 != null))
                {
                    result.reason_phrase = ((string)(nullable6));
                }
                i = (i + 1);
                // Example: an eight-item array fills every member. A one-item array fills only
                // body, and positions 1 to 7 are never read.
                int? nullable7 = default(int?);
                if ((i < itemsCount))
                {
                    nullable7 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "Int32 status_code");
                }
                if ((nullable7.HasValue == true))
                {
                    result.status_code = ((int)(nullable7));
                }
                i = (i + 1);
            }
            else
            {
                // Map form: each pass reads one non-nil string key and then exactly one value.
                int itemsCount = default(int);
                itemsCount = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i = 0; (i < itemsCount); i = (i + 1))
                {
                    string memberName = default(string);
                    string nullable8 = default(string);
                    nullable8 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "MemberName");
                    if ((nullable8 != null))
                    {
                        memberName = ((string)(nullable8));
                    }
                    else
                    {
                        // A nil key throws, which ends unpacking of the whole Root.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Keys are checked in reverse alphabetical order, with body last. Matching is
                    // ordinal and case-sensitive, and each key selects at most one branch.
                    if ((memberName == "status_code"))
                    {
                        int? nullable9 = default(int?);
                        nullable9 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "Int32 status_code");
                        if ((nullable9.HasValue == true))
                        {
                            result.status_code = ((int)(nullable9));
                        }
                    }
                    else
                    {
                        if ((memberName == "reason_phrase"))
                        {
                            string nullable10 = default(string);
                            nullable10 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String reason_phrase");
                            if ((nullable10 != null))
                            {
                                result.reason_phrase = ((string)(nullable10));
                            }
                        }
                        else
                        {
                            if ((memberName == "execute_date"))
                            {
                                string nullable11 = default(string);
                                nullable11 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String execute_date");
                                if ((nullable11 != null))
                                {
                                    result.execute_date = ((string)(nullable11));
                                }
                            }
                            else
                            {
                                if ((memberName == "exception_line"))
                                {
                                    int? nullable12 = default(int?);
                                    nullable12 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "Int32 exception_line");
                                    if ((nullable12.HasValue == true))
                                    {
                                        result.exception_line = ((int)(nullable12));
                                    }
                                }
                                else
                                {
                                    if ((memberName == "exception_file"))
                                    {
                                        string nullable13 = default(string);
                                        nullable13 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String exception_file");
                                        if ((nullable13 != null))
                                        {
                                            result.exception_file = ((string)(nullable13));
                                        }
                                    }
                                    else
                                    {
                                        if ((memberName == "error_message"))
                                        {
                                            string nullable14 = default(string);
                                            nullable14 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String error_message");
                                            if ((nullable14 != null))
                                            {
                                                result.error_message = ((string)(nullable14));
                                            }
                                        }
                                        else
                                        {
                                            if ((memberName == "dialog_message"))
                                            {
                                                string nullable15 = default(string);
                                                nullable15 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Friend.Agree.Response.Root), "System.String dialog_message");
                                                if ((nullable15 != null))
                                                {
                                                    result.dialog_message = ((string)(nullable15));
                                                }
                                            }
                                            else
                                            {
                                                if ((memberName == "body"))
                                                {
                                                    Comm.Core.Api.Friend.Agree.Response.Main nullable16 = default(Comm.Core.Api.Friend.Agree.Response.Main);
                                                    if ((unpacker.Read() == false))
                                                    {
                                                        // A missing body value reports the pair index i. If
                                                        // body is the second pair, the failure reports 1.
                                                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
                                                    }
                                                    if (((unpacker.IsArrayHeader || unpacker.IsMapHeader) 
                                                                == false))
                                                    {
                                                        nullable16 = this._serializer1.UnpackFrom(unpacker);
                                                    }
                                                    else
                                                    {
                                                        global::MsgPack.Unpacker subtreeUnpacker = default(global::MsgPack.Unpacker);
                                                        // The subtree confines the Main serializer to the
                                                        // body value, and disposing it in finally realigns
                                                        // the parent reader on the next key.
                                                        subtreeUnpacker = unpacker.ReadSubtree();
                                                        try
                                                        {
                                                            nullable16 = this._serializer1.UnpackFrom(subtreeUnpacker);
                                                        }
                                                        finally
                                                        {
                                                            if ((subtreeUnpacker != null))
                                                            {
                                                                subtreeUnpacker.Dispose();
                                                            }
                                                        }
                                                    }
                                                    // A null body result leaves body as constructed; a
                                                    // later duplicate body key with a non-null value
                                                    // would replace it.
                                                    if ((nullable16 != null))
                                                    {
                                                        result.body = ((Comm.Core.Api.Friend.Agree.Response.Main)(nullable16));
                                                    }
                                                }
                                                else
                                                {
                                                    // Values under unrecognized keys are skipped, so
                                                    // unknown fields in the input are ignored.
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
        
        /// <summary>
        /// Returns whenTrue when condition holds, otherwise whenFalse. Both arguments are evaluated
        /// before it is called, unlike the ?: operator.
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
