namespace Comm.MsgPackCustomSerializer.Task.Daily.Request
{
	/// <summary>
	/// Builds the serializer of the task daily request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Task.Daily.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Task_Daily_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Task.Daily.Request.Main>(context);
		}
	}
}
