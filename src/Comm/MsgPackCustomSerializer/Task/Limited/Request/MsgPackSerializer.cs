namespace Comm.MsgPackCustomSerializer.Task.Limited.Request
{
	/// <summary>
	/// Builds the serializer of the task limited request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Task.Limited.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Task_Limited_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Task.Limited.Request.Main>(context);
		}
	}
}
