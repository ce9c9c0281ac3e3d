using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Favorite.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Favorite.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Favorite.Request.DeckFavorite.DeckFavoriteObject>(new Comm_Core_Api_Deck_Favorite_Request_DeckFavorite_DeckFavoriteObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Favorite.Request.Main>(new Comm_Core_Api_Deck_Favorite_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Favorite.Request.Main>(serializationContext);
		}
	}
}
