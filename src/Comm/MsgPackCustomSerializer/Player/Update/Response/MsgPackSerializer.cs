namespace Comm.MsgPackCustomSerializer.Player.Update.Response
{
	/// <summary>
	/// Builds the serializer of the player update reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Player.Update.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Inner types are registered before the types that hold them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Player_Update_Response_User_UserObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Player_Update_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Player_Update_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Player.Update.Response.Root>(context);
		}
	}
}
