using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Deck.Battle.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, so none is built at run time, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Deck.Battle.Response.Root> GetSerializer()
		{
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.User.UDeckBattle.UDeckBattleObject>(new Comm_Core_Api_GenericObjects_User_UDeckBattle_UDeckBattleObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Battle.Response.Main>(new Comm_Core_Api_Deck_Battle_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Deck.Battle.Response.Root>(new Comm_Core_Api_Deck_Battle_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Deck.Battle.Response.Root>(serializationContext);
		}
	}
}
