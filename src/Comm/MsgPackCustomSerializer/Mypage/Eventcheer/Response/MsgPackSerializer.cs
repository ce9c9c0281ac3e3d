namespace Comm.MsgPackCustomSerializer.Mypage.Eventcheer.Response
{
	/// <summary>
	/// Builds the serializer of the mypage eventcheer reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Mypage.Eventcheer.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Inner types are registered before the types that hold them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventcheer_Response_RankingInfo_RankingInfoObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventcheer_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventcheer_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Mypage.Eventcheer.Response.Root>(context);
		}
	}
}
