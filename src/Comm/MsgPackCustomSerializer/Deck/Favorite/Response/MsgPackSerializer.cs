using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Favorite.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, so none is built at run time, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Favorite.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckFavorite.UDeckFavoriteObject>(new Comm_Core_Api_GenericObjects_User_UDeckFavorite_UDeckFavoriteObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Favorite.Response.Main>(new Comm_Core_Api_Deck_Favorite_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Favorite.Response.Root>(new Comm_Core_Api_Deck_Favorite_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Favorite.Response.Root>(serializationContext);
		}
	}
}
