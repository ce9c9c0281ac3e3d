/*
 * Converts the lesson request Main, which holds the three integers lesson_episode_id, lesson_id
 * and program_id, to and from MessagePack. Packing writes a three-entry map keyed by member name
 * in alphabetical order, using the string serializer for keys and the int serializer for values.
 * Unpacking accepts either that map or an array holding the three values by position in the same
 * order. It fills a freshly constructed Main, so members the input omits keep their constructor
 * values. Both serializers are looked up once in the constructor.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Lesson.Advend.Request.Main which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Lesson_Advend_Request_MainSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Lesson.Advend.Request.Main>
    {
        
        /// <summary>
        /// Writes each map key during packing.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the three int values; unpacking reads them through UnpackHelpers instead of this
        /// field.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Lesson_Advend_Request_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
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
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Lesson.Advend.Request.Main objectTree)
        {
            // The count must equal the three key/value pairs below.
            packer.PackMapHeader(3);
            // lesson_episode_id sorts before lesson_id because "e" precedes "i", and this order
            // also fixes their array positions 0 and 1.
            this._serializer0.PackTo(packer, "lesson_episode_id");
            this._serializer1.PackTo(packer, objectTree.lesson_episode_id);
            this._serializer0.PackTo(packer, "lesson_id");
            this._serializer1.PackTo(packer, objectTree.lesson_id);
            this._serializer0.PackTo(packer, "program_id");
            this._serializer1.PackTo(packer, objectTree.program_id);
        }
        
        protected override global::Comm.Core.Api.Lesson.Advend.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Lesson.Advend.Request.Main result = default(global::Comm.Core.Api.Lesson.Advend.Request.Main);
            result = new global::Comm.Core.Api.Lesson.Advend.Request.Main();
            // Array branch example: [4, 9] sets lesson_episode_id to 4 and lesson_id to 9, and
            // leaves program_id as constructed, because itemsCount reaches 2, which equals
            // itemsCount1, before position 2.
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
                nullable1 = default(global::System.Nullable<int>);
                // Position 0 is read only if the array has at least one item.
                if ((itemsCount < itemsCount1))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 lesson_episode_id");
                }
                // A helper result without a value skips the assignment.
                if (nullable1.HasValue)
                {
                    result.lesson_episode_id = nullable1.Value;
                }
                // The position advances even when nothing was read, so lesson_id stays at slot 1
                // and program_id at slot 2.
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
                nullable2 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 lesson_id");
                }
                if (nullable2.HasValue)
                {
                    result.lesson_id = nullable2.Value;
                }
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
                nullable3 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 program_id");
                }
                if (nullable3.HasValue)
                {
                    result.program_id = nullable3.Value;
                }
                // Items beyond the third are not read by this branch.
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map branch: each of the count0 pairs is a name followed by exactly one value, in
                // whatever order the input gives.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "MemberName");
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
                    // Names are tested in reverse alphabetical order, which does not change the
                    // outcome because they are distinct; a repeated key overwrites the earlier
                    // value.
                    if ((memberName == "program_id"))
                    {
                        global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
                        nullable4 = default(global::System.Nullable<int>);
                        nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 program_id");
                        if (nullable4.HasValue)
                        {
                            result.program_id = nullable4.Value;
                        }
                    }
                    else
                    {
                        // The exact comparison keeps "lesson_id" and "lesson_episode_id" apart
                        // even though they share a prefix.
                        if ((memberName == "lesson_id"))
                        {
                            global::System.Nullable<int> nullable5 = default(global::System.Nullable<int>);
                            nullable5 = default(global::System.Nullable<int>);
                            nullable5 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 lesson_id");
                            if (nullable5.HasValue)
                            {
                                result.lesson_id = nullable5.Value;
                            }
                        }
                        else
                        {
                            if ((memberName == "lesson_episode_id"))
                            {
                                global::System.Nullable<int> nullable6 = default(global::System.Nullable<int>);
                                nullable6 = default(global::System.Nullable<int>);
                                nullable6 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Lesson.Advend.Request.Main), "Int32 lesson_episode_id");
                                if (nullable6.HasValue)
                                {
                                    result.lesson_episode_id = nullable6.Value;
                                }
                            }
                            else
                            {
                                // The value of any unrecognised key is skipped so that the next
                                // iteration starts on the following name.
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
