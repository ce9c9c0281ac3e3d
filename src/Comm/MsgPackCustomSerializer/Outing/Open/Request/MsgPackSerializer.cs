/*
 * Builds the MsgPack-CLI serializer for the outing open request body: a fresh context overrides
 * only Main with its pregenerated serializer, and Get returns that instance.
 */
using MsgPack.Serialization;

namespace Comm.MsgPackCustomSerializer.Outing.Open.Request
{
    public class MsgPackSerializer
    {
	    public static MessagePackSerializer<Comm.Core.Api.Outing.Open.Request.Main> GetSerializer()
	    {
	        var context = new SerializationContext();
			context.Serializers.RegisterOverride<Comm.Core.Api.Outing.Open.Request.Main>(
			    new global::MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Outing_Open_Request_MainSerializer(context)
			);
			return MessagePackSerializer.Get<Comm.Core.Api.Outing.Open.Request.Main>(context);
	    }
    }
}
