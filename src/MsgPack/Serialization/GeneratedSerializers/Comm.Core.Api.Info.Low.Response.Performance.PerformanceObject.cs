/*
 * Converts PerformanceObject to and from MessagePack, carrying its single integer member
 * add_training_card_appear. Packing writes a one-entry map: the member name goes through the
 * string serializer as the key, and the value goes through the int serializer. Unpacking accepts
 * either that map form or a positional array whose first item is the value. In both forms it fills
 * a freshly constructed object, so anything the input does not supply keeps its constructor value.
 * Both serializers are fetched once in the constructor and shared by every later call.
 */
namespace MsgPack.Serialization.GeneratedSerializers
{
    
    /// <summary>
    ///    A serializer implementation for Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject which is defined in Assembly-CSharp.
    /// </summary>
    /// <remarks>
    ///    This type is intended to be used by a generated code.
    /// </remarks>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Comm_Core_Api_Info_Low_Response_Performance_PerformanceObjectSerializer : global::MsgPack.Serialization.MessagePackSerializer<global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject>
    {
        
        /// <summary>
        /// Serializer for map keys; PackToCore writes the member name through it.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<string> _serializer0;
        
        /// <summary>
        /// Writes the add_training_card_appear value; the unpack path reads ints through
        /// UnpackHelpers instead of this field.
        /// </summary>
        private global::MsgPack.Serialization.MessagePackSerializer<int> _serializer1;
        
        public Comm_Core_Api_Info_Low_Response_Performance_PerformanceObjectSerializer(global::MsgPack.Serialization.SerializationContext context) : 
                base(context)
        {
            // A null polymorphism schema asks the context for its ordinary serializer of each
            // type; doing both lookups here keeps them out of every pack call.
            global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema0 = null;
            this._serializer0 = context.GetSerializer<string>(schema0);
            global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
            schema1 = null;
            this._serializer1 = context.GetSerializer<int>(schema1);
        }
        
        protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject objectTree)
        {
            // The header count must equal the number of key/value pairs written below, so adding a
            // member means raising this number to match.
            packer.PackMapHeader(1);
            this._serializer0.PackTo(packer, "add_training_card_appear");
            this._serializer1.PackTo(packer, objectTree.add_training_card_appear);
        }
        
        protected override global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
        {
            global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject result = default(global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject);
            result = new global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject();
            // An array header means the members arrive by position rather than by name.
            if (unpacker.IsArrayHeader)
            {
                int itemsCount = 0;
                int itemsCount1 = 0;
                itemsCount1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                global::System.Nullable<int> nullable1 = default(global::System.Nullable<int>);
                nullable1 = default(global::System.Nullable<int>);
                // The item is read only when the array actually holds it: an empty array reads
                // nothing and leaves add_training_card_appear at its constructor value.
                if ((itemsCount < itemsCount1))
                {
                    nullable1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject), "Int32 add_training_card_appear");
                }
                // When the helper returns no value, the member is not overwritten.
                if (nullable1.HasValue)
                {
                    result.add_training_card_appear = nullable1.Value;
                }
                itemsCount = (itemsCount + 1);
            }
            else
            {
                // Map form: each of the count0 pairs is a name followed by a value, so the loop
                // reads the name first and must consume exactly one value per pair.
                int count0 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.GetItemsCount(unpacker);
                for (int i0 = 0; (i0 < count0); i0 = (i0 + 1))
                {
                    string memberName = default(string);
                    string memberName1 = default(string);
                    memberName1 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject), "MemberName");
                    if ((memberName1 != null))
                    {
                        memberName = memberName1;
                    }
                    else
                    {
                        // A nil key cannot be matched to a member, so it aborts unpacking with an
                        // error.
                        throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
                    }
                    if ((memberName == "add_training_card_appear"))
                    {
                        global::System.Nullable<int> nullable4 = default(global::System.Nullable<int>);
                        nullable4 = default(global::System.Nullable<int>);
                        nullable4 = global::MsgPack.Serialization.GeneratedSerializers.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(global::Comm.Core.Api.Info.Low.Response.Performance.PerformanceObject), "Int32 add_training_card_appear");
                        if (nullable4.HasValue)
                        {
                            result.add_training_card_appear = nullable4.Value;
                        }
                    }
                    else
                    {
                        // The value of an unknown key is skipped so that the next iteration starts
                        // at the following key; for example {"add_training_card_appear": 3, "x":
                        // 1} yields 3 and ignores x.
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
