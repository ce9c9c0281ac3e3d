namespace Comm.MsgPackCustomSerializer.Mypage.Eventranking.Request
{
	/// <summary>
	/// Builds the serializer of the mypage eventranking request from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Mypage.Eventranking.Request.Main> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventranking_Request_MainSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Mypage.Eventranking.Request.Main>(context);
		}
	}
}
