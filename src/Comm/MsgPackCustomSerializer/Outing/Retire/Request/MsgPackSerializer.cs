/*
 * Builds a MsgPack-CLI serializer for the retire request Main type. A fresh context gets the
 * generated Main serializer as its only override, and Get returns it, with no state kept between
 * calls.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;
using UnityEngine.Scripting;

namespace Comm.MsgPackCustomSerializer.Outing.Retire.Request
{
    public class MsgPackSerializer
    {
        [Preserve]
        public static MessagePackSerializer<Comm.Core.Api.Outing.Retire.Request.Main> GetSerializer()
        {
            SerializationContext serializationContext = new SerializationContext();
            serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Outing.Retire.Request.Main>(new Comm_Core_Api_Outing_Retire_Request_MainSerializer(serializationContext));
            return MessagePackSerializer.Get<Comm.Core.Api.Outing.Retire.Request.Main>(serializationContext);
        }
    }
}
