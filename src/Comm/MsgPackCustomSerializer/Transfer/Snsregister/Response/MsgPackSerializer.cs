namespace Comm.MsgPackCustomSerializer.Transfer.Snsregister.Response
{
	/// <summary>
	/// Builds the serializer of the transfer snsregister reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Transfer.Snsregister.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Transfer_Snsregister_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Transfer.Snsregister.Response.Root>(context);
		}
	}
}
