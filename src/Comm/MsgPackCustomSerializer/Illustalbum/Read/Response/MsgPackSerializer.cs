namespace Comm.MsgPackCustomSerializer.Illustalbum.Read.Response
{
	/// <summary>
	/// Builds the serializer of the illustalbum read reply from the generated ones; each call makes a new context.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MsgPack.Serialization.MessagePackSerializer<Comm.Core.Api.Illustalbum.Read.Response.Root> GetSerializer()
		{
			MsgPack.Serialization.SerializationContext context = new MsgPack.Serialization.SerializationContext();

			// Inner types are registered before the types that hold them.
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_GenericObjects_User_UIllustAlbum_UIllustAlbumObjectSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Illustalbum_Read_Response_MainSerializer(context));
			context.Serializers.RegisterOverride(new MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Illustalbum_Read_Response_RootSerializer(context));

			return MsgPack.Serialization.MessagePackSerializer.Get<Comm.Core.Api.Illustalbum.Read.Response.Root>(context);
		}
	}
}
