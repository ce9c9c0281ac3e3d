using FriendFlowerObject = Comm.Core.Api.Mypage.Mypage.Response.FriendFlower.FriendFlowerObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_Mypage_Mypage_Response_FriendFlower_FriendFlowerObjectSerializer : MessagePackSerializer<FriendFlowerObject>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_Mypage_Mypage_Response_FriendFlower_FriendFlowerObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, FriendFlowerObject objectTree)
		{
			packer.PackMapHeader(1);
			_serializer0.PackTo(packer, "friend_point");
			_serializer1.PackTo(packer, objectTree.friend_point);
		}

		protected override FriendFlowerObject UnpackFromCore(Unpacker unpacker)
		{
			FriendFlowerObject result = new FriendFlowerObject();
			if (unpacker.IsArrayHeader)
			{
				int index = 0;
				int count = UnpackHelpers.GetItemsCount(unpacker);
				if (index < count)
				{
					int? friendPoint = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendFlowerObject), "Int32 friend_point");
					if (friendPoint.HasValue)
					{
						result.friend_point = friendPoint.Value;
					}
				}
				index++;
			}
			else
			{
				int count = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; i < count; i++)
				{
					string memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(FriendFlowerObject), "MemberName");
					if (memberName == null)
					{
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (memberName == "friend_point")
					{
						int? friendPoint = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(FriendFlowerObject), "Int32 friend_point");
						if (friendPoint.HasValue)
						{
							result.friend_point = friendPoint.Value;
						}
					}
					else
					{
						unpacker.Skip();
					}
				}
			}
			return result;
		}
	}
}
