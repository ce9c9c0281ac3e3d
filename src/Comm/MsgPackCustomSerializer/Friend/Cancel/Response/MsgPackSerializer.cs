/*
 * Returns the MessagePack serializer for the friend-cancel reply. It creates a private
 * SerializationContext and registers generated serializers for the friend-list deck objects,
 * FriendListObject, Main and Root, in that order, with inner types before outer ones. It then asks
 * that same context for the Root serializer.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Friend.Cancel.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Friend.Cancel.Response.Root> GetSerializer()
		{
			// Because the context is new, these registrations stay out of the library's default
			// context and out of the serializers other endpoints build.
			SerializationContext serializationContext = new SerializationContext();
			// RegisterOverride replaces any entry already stored for the type instead of failing,
			// so a repeated line would only swap in a new instance.
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.FriendList.DeckFavorite.DeckFavoriteObject>(new Comm_Core_Api_GenericObjects_Others_FriendList_DeckFavorite_DeckFavoriteObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.FriendList.DeckPerformance.DeckPerformanceObject>(new Comm_Core_Api_GenericObjects_Others_FriendList_DeckPerformance_DeckPerformanceObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.GenericObjects.Others.FriendList.FriendListObject>(new Comm_Core_Api_GenericObjects_Others_FriendList_FriendListObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Cancel.Response.Main>(new Comm_Core_Api_Friend_Cancel_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Friend.Cancel.Response.Root>(new Comm_Core_Api_Friend_Cancel_Response_RootSerializer(serializationContext));
			return MessagePackSerializer.Get<Comm.Core.Api.Friend.Cancel.Response.Root>(serializationContext);
		}
	}
}
