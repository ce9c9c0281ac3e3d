using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Battle.Request
{
	/// <summary>
	/// Registers the generated serializer of each type the request carries and returns the one for Main.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Battle.Request.Main> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Battle.Request.DeckBattle.DeckBattleObject>(new Comm_Core_Api_Deck_Battle_Request_DeckBattle_DeckBattleObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Battle.Request.Main>(new Comm_Core_Api_Deck_Battle_Request_MainSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Battle.Request.Main>(serializationContext);
		}
	}
}
