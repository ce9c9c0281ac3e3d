namespace Comm.MsgPackCustomSerializer.Player.Register.Request
{
	/// <summary>
	/// Builds the serializer of the player register request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Player.Register.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Player_Register_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Player.Register.Request.Main>(context);
		}
	}
}
