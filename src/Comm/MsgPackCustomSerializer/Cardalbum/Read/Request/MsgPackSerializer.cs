namespace Comm.MsgPackCustomSerializer.Cardalbum.Read.Request
{
	/// <summary>
	/// Builds the serializer of the cardalbum read request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Cardalbum.Read.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Cardalbum_Read_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Cardalbum.Read.Request.Main>(context);
		}
	}
}
