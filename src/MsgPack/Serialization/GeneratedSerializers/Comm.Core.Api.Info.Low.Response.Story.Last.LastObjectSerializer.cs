/*
 * Converts LastObject, which holds the three integers act_id, episode_id and section_id, to and
 * from MessagePack. Packing writes a three-entry map keyed by member name in alphabetical order,
 * using the string serializer for keys and the int serializer for values. Unpacking accepts either
 * that map or an array carrying the three values by position in the same order. It fills a newly
 * constructed object, so members the input does not supply keep their constructor values. The two
 * serializers are obtained once in the constructor and reused by every call.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Info.Low.Response.Story.Last.LastObject which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_Story_Last_LastObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject>
    {
        
        /// <summary>
        /// Writes each map key during packing.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the three int values; the unpack path reads ints through UnpackHelpers instead of
        /// this field.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Info_Low_Response_Story_Last_LastObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // Null schemas request the context's default serializer for string and int.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject objectTree)
        {
            // The count must equal the three key/value pairs written below.
            packer.PackMapHeader(3);
            // Key order here, act_id then episode_id then section_id, is the same order the array
            // branch uses for positions.
            this._serializer0.PackTo(packer, "act_id");
            this._serializer1.PackTo(packer, objectTree.act_id);
            this._serializer0.PackTo(packer, "episode_id");
            this._serializer1.PackTo(packer, objectTree.episode_id);
            this._serializer0.PackTo(packer, "section_id");
            this._serializer1.PackTo(packer, objectTree.section_id);
        }
        
        protected override global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject result = default(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject);
            result = new global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject();
            // Array branch example: [7, 2] sets act_id to 7 and episode_id to 2; section_id is
            // never read, because itemsCount reaches 2, which equals itemsCount1.
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
                nullable1 = default(global::System.Nullable<int>);
                // Position 0 is act_id, and it is read only if the array has at least one item.
                if ((itemsCount < itemsCount1))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 act_id");
                }
                // A helper result without a value leaves act_id as constructed.
                if (nullable1.HasValue)
                {
                    result.act_id = nullable1.Value;
                }
                // The position advances even when nothing was read, so episode_id always lines up
                // with position 1 and section_id with position 2.
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
                nullable2 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 episode_id");
                }
                if (nullable2.HasValue)
                {
                    result.episode_id = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
                nullable3 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 section_id");
                }
                if (nullable3.HasValue)
                {
                    result.section_id = nullable3.Value;
                }
                // Any items past the third are not read by this branch.
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map branch: each of the count0 pairs is read as a name followed by exactly one
                // value, in whatever order the input gives.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "MemberName");
                    if ((memberName1 != null))
                    {
                        memberName = memberName1;
                    }
                    else
                    {
                        // A nil key cannot be matched to a member, so unpacking fails here.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // Names are tested in reverse alphabetical order, which does not affect the
                    // result because they are distinct. A repeated key overwrites the earlier
                    // value; for example {"act_id": 1, "act_id": 4} ends with act_id 4.
                    if ((memberName == "section_id"))
                    {
                        global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
                        nullable4 = default(global::System.Nullable<int>);
                        nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 section_id");
                        if (nullable4.HasValue)
                        {
                            result.section_id = nullable4.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "episode_id"))
                        {
                            global::System.Nullable<int> nullable5 = default(global::System.Nullable<int>);
                            nullable5 = default(global::System.Nullable<int>);
                            nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 episode_id");
                            if (nullable5.HasValue)
                            {
                                result.episode_id = nullable5.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "act_id"))
                            {
                                global::System.Nullable<int> nullable6 = default(global::System.Nullable<int>);
                                nullable6 = default(global::System.Nullable<int>);
                                nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Story.Last.LastObject), "Int32 act_id");
                                if (nullable6.HasValue)
                                {
                                    result.act_id = nullable6.Value;
                                }
                            }
                            else
                            {
                                // The value of any other key is skipped, keeping the reader
                                // aligned on the next key; for example {"act_id": 1, "extra": "x"}
                                // sets only act_id.
                                unpacker.Skip();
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
