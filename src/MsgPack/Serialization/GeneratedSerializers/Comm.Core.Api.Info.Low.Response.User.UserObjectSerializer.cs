/*
 * Converts UserObject, which holds the integers card_max_extension and card_storage_count_max, to
 * and from MessagePack. Packing writes a two-entry map with the keys in alphabetical order, using
 * the string serializer for keys and the int serializer for values. Unpacking accepts either that
 * map or a positional array in the same order, and fills a newly constructed object so that
 * unsupplied members keep their constructor values.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Info.Low.Response.User.UserObject which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_User_UserObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.User.UserObject>
    {
        
        /// <summary>
        /// Writes each map key during packing.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the int values; unpacking reads ints through UnpackHelpers instead of this field.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Info_Low_Response_User_UserObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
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
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.User.UserObject objectTree)
        {
            // The count must match the two key/value pairs below, and their order sets the
            // positions the array branch reads.
            packer.PackMapHeader(2);
            this._serializer0.PackTo(packer, "card_max_extension");
            this._serializer1.PackTo(packer, objectTree.card_max_extension);
            this._serializer0.PackTo(packer, "card_storage_count_max");
            this._serializer1.PackTo(packer, objectTree.card_storage_count_max);
        }
        
        protected override global::Comm.Core.Api.Info.Low.Response.User.UserObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Info.Low.Response.User.UserObject result = default(global::Comm.Core.Api.Info.Low.Response.User.UserObject);
            result = new global::Comm.Core.Api.Info.Low.Response.User.UserObject();
            // Array branch: position 0 is card_max_extension and position 1 is
            // card_storage_count_max.
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
                nullable1 = default(global::System.Nullable<int>);
                // Each member is read only while the array still has items; for example, [12] sets
                // card_max_extension to 12 and leaves card_storage_count_max untouched.
                if ((itemsCount < itemsCount1))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.User.UserObject), "Int32 card_max_extension");
                }
                // A helper result without a value leaves the member as constructed.
                if (nullable1.HasValue)
                {
                    result.card_max_extension = nullable1.Value;
                }
                // The position advances even when the item was absent, so the second member keeps
                // slot 1.
                itemsCount = (itemsCount + 1);
                global::System.Nullable<int> nullable2 = default(global::System.Nullable<int>);
                nullable2 = default(global::System.Nullable<int>);
                if ((itemsCount < itemsCount1))
                {
                    nullable2 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.User.UserObject), "Int32 card_storage_count_max");
                }
                if (nullable2.HasValue)
                {
                    result.card_storage_count_max = nullable2.Value;
                }
                // Items past the second are not read by this branch.
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map branch: each of the count0 pairs is a name followed by exactly one value, in
                // any order.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.User.UserObject), "MemberName");
                    if ((memberName1 != null))
                    {
                        memberName = memberName1;
                    }
                    else
                    {
                        // A nil key cannot be matched to a member, so unpacking fails here.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    // A repeated key is assigned again, so the later value wins unless that read
                    // yields nothing.
                    if ((memberName == "card_storage_count_max"))
                    {
                        global::System.Nullable<int> nullable3 = default(global::System.Nullable<int>);
                        nullable3 = default(global::System.Nullable<int>);
                        nullable3 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.User.UserObject), "Int32 card_storage_count_max");
                        if (nullable3.HasValue)
                        {
                            result.card_storage_count_max = nullable3.Value;
                        }
                    }
                    else
                    {
                        if ((memberName == "card_max_extension"))
                        {
                            global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
                            nullable4 = default(global::System.Nullable<int>);
                            nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.User.UserObject), "Int32 card_max_extension");
                            if (nullable4.HasValue)
                            {
                                result.card_max_extension = nullable4.Value;
                            }
                        }
                        else
                        {
                            // The value of an unknown key is skipped so that the next name is read
                            // correctly; for example {"card_max_extension": 5, "other": 1} sets
                            // only card_max_extension.
                            unpacker.Skip();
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
