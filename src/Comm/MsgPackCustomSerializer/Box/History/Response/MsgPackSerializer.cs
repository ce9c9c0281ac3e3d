namespace Comm.MsgPackCustomSerializer.Box.History.Response
{
	/// <summary>
	/// Builds the serializer of the box history reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Box.History.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Inner types are registered before the types that hold them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UBoxHistory_UBoxHistoryObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Box_History_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Box_History_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Box.History.Response.Root>(context);
		}
	}
}
