/*
 * Builds a MessagePack serializer for the support reply by registering generated serializers for
 * Root and the objects beneath it in a fresh context, then fetching Root's serializer from that
 * context.
 */
using MsgPack.Serialization;
using MsgPack.Serialization.GeneratedSerializers;

namespace Comm.MsgPackCustomSerializer.Shop.Support.Response
{
	/// <summary>
	/// Registers the generated serializer of every type the reply can carry, inner types first, and returns the one for Root.
	/// </summary>
	public class MsgPackSerializer
	{
		public static MessagePackSerializer<Comm.Core.Api.Shop.Support.Response.Root> GetSerializer()
		{
			// Each call gets its own context, so nothing is shared between calls; callers that
			// serialize often can keep the returned serializer.
			SerializationContext serializationContext = new SerializationContext();
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Shop.Support.Response.GetList.GetListObject>(new Comm_Core_Api_Shop_Support_Response_GetList_GetListObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Shop.Support.Response.ConsumeList.ConsumeListObject>(new Comm_Core_Api_Shop_Support_Response_ConsumeList_ConsumeListObjectSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Shop.Support.Response.Main>(new Comm_Core_Api_Shop_Support_Response_MainSerializer(serializationContext));
			serializationContext.Serializers.RegisterOverride<Comm.Core.Api.Shop.Support.Response.Root>(new Comm_Core_Api_Shop_Support_Response_RootSerializer(serializationContext));
			// Get resolves Root through this context, so the overrides registered above are used.
			return MessagePackSerializer.Get<Comm.Core.Api.Shop.Support.Response.Root>(serializationContext);
		}
	}
}
