namespace Comm.MsgPackCustomSerializer.Tutorial.Progress.Request
{
	/// <summary>
	/// Builds the serializer of the tutorial progress request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Tutorial.Progress.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Tutorial_Progress_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Tutorial.Progress.Request.Main>(context);
		}
	}
}
