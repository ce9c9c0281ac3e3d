/*
 * Converts StoryObject, whose only member last is an array of LastObject, to and from MessagePack.
 * Packing writes a one-entry map with the key "last" and hands the array to the LastObject[]
 * serializer obtained from the context. Unpacking accepts either that map or a one-item positional
 * array. Because the value is normally a collection in its own right, it is read through a subtree
 * reader so that the array serializer sees only that collection. A missing or null array leaves
 * last as the constructor set it.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Info.Low.Response.Story.StoryObject which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_Story_StoryObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Story.StoryObject>
    {
        
        /// <summary>
        /// String serializer, used here only to write the "last" key.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Serializer for the whole LastObject array; it handles both packing and unpacking of the
        /// member.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[]> _serializer1;
        
        public Comm_Core_Api_Info_Low_Response_Story_StoryObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // Null schemas request the context's default serializer for each type, including the
            // array type.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[]>(schema1);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Story.StoryObject objectTree)
        {
            // The count must match the single key/value pair written below.
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "last");
            this._serializer1.PackTo(packer, objectTree.last);
        }
        
        protected override global::Comm.Core.Api.Info.Low.Response.Story.StoryObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Info.Low.Response.Story.StoryObject result = default(global::Comm.Core.Api.Info.Low.Response.Story.StoryObject);
            result = new global::Comm.Core.Api.Info.Low.Response.Story.StoryObject();
            // Array branch: position 0 holds the value of last.
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[] nullable1 = default(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[]);
                nullable1 = null;
                // An empty array skips the read, and last keeps its constructor value.
                if ((itemsCount < itemsCount1))
                {
                    // Read moves onto the item; if the input ends first, a missing-item error for
                    // position 0 is raised.
                    if (!unpacker.Read())
                    {
                        throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
                    }
                    // A scalar item is passed directly to the array serializer, while an array or
                    // map header is read through a subtree.
                    if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader))
                    {
                        nullable1 = this._serializer1.UnpackFrom(unpacker);
                    }
                    else
                    {
                        global::MsgPack.Unpacker subtreeUnpacker2 = default(global::MsgPack.Unpacker);
                        // The subtree reader limits the array serializer to this one collection,
                        // and the finally block disposes it even if that serializer throws.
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
                // A null array is not assigned.
                if ((nullable1 != null))
                {
                    result.last = nullable1;
                }
                // Items after the first are not read by this branch.
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map branch: count0 pairs, each a name followed by one value.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.StoryObject), "MemberName");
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
                    if ((memberName == "last"))
                    {
                        global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[] nullable4 = default(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject[]);
                        nullable4 = null;
                        // Here a missing item is reported with the pair index i0 rather than 0.
                        if (!unpacker.Read())
                        {
                            throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i0);
                        }
                        if ((!unpacker.IsArrayHeader && !unpacker.IsMapHeader))
                        {
                            nullable4 = this._serializer1.UnpackFrom(unpacker);
                        }
                        else
                        {
                            global::MsgPack.Unpacker subtreeUnpacker4 = default(global::MsgPack.Unpacker);
                            // As in the array branch, the subtree confines the nested read to the
                            // value of last, and disposal in finally runs on every exit.
                            subtreeUnpacker4 = unpacker.ReadSubtree();
                            try
                            {
                                nullable4 = this._serializer1.UnpackFrom(subtreeUnpacker4);
                            }
                            finally
                            {
                                if ((subtreeUnpacker4 != null))
                                {
                                    subtreeUnpacker4.Dispose();
                                }
                            }
                        }
                        // Only a non-null array replaces last; if the key repeats, the later
                        // non-null array wins.
                        if ((nullable4 != null))
                        {
                            result.last = nullable4;
                        }
                    }
                    else
                    {
                        // The value of any key other than "last" is skipped, so the loop stays
                        // aligned on the next name.
                        unpacker.Skip();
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
