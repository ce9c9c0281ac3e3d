/*
 * Gives a MsgPack-CLI serializer for Comm.Core.Api.Cheer.Vote.Request.Main. Each call creates a
 * fresh context with one generated override for Main, and Get returns that override; nothing is
 * cached between calls.
 */
using MsgPack.Serialization;
using MsgPack;

namespace Comm.MsgPackCustomSerializer.Cheer.Vote.Request
{
  public class MsgPackSerializer
  {
    public MsgPackSerializer()
    {
    }

    public static MessagePackSerializer<Comm.Core.Api.Cheer.Vote.Request.Main> GetSerializer()
    {
      var context = new SerializationContext();
      context.Serializers.RegisterOverride<Comm.Core.Api.Cheer.Vote.Request.Main>(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Cheer_Vote_Request_MainSerializer(context));
      return MessagePackSerializer.Get<Comm.Core.Api.Cheer.Vote.Request.Main>(context);
    }
  }
}
