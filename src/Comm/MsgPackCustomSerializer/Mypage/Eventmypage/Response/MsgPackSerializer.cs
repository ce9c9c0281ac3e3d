namespace Comm.MsgPackCustomSerializer.Mypage.Eventmypage.Response
{
	/// <summary>
	/// Builds the serializer of the mypage eventmypage reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Mypage.Eventmypage.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Inner types are registered before the types that hold them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_Others_RankingBorderInfo_RankingBorderInfoObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventmypage_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Mypage_Eventmypage_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Mypage.Eventmypage.Response.Root>(context);
		}
	}
}
