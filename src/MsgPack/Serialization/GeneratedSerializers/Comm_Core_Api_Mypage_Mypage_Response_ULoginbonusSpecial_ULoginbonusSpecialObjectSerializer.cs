using ULoginbonusSpecialObject = Comm.Core.Api.Mypage.Mypage.Response.ULoginbonusSpecial.ULoginbonusSpecialObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.Diagnostics.DebuggerNonUserCode]
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	public class Comm_Core_Api_Mypage_Mypage_Response_ULoginbonusSpecial_ULoginbonusSpecialObjectSerializer : MessagePackSerializer<ULoginbonusSpecialObject>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;

		public Comm_Core_Api_Mypage_Mypage_Response_ULoginbonusSpecial_ULoginbonusSpecialObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
		}

		protected override void PackToCore(Packer packer, ULoginbonusSpecialObject objectTree)
		{
			packer.PackMapHeader(1);
			_serializer0.PackTo(packer, "loginbonus_count");
			_serializer1.PackTo(packer, objectTree.loginbonus_count);
		}

		protected override ULoginbonusSpecialObject UnpackFromCore(Unpacker unpacker)
		{
			ULoginbonusSpecialObject result = new ULoginbonusSpecialObject();
			if (unpacker.IsArrayHeader)
			{
				int index = 0;
				int count = UnpackHelpers.GetItemsCount(unpacker);
				if (index < count)
				{
					int? bonusCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ULoginbonusSpecialObject), "Int32 loginbonus_count");
					if (bonusCount.HasValue)
					{
						result.loginbonus_count = bonusCount.Value;
					}
				}
				index++;
			}
			else
			{
				int count = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; i < count; i++)
				{
					string memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(ULoginbonusSpecialObject), "MemberName");
					if (memberName == null)
					{
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (memberName == "loginbonus_count")
					{
						int? bonusCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(ULoginbonusSpecialObject), "Int32 loginbonus_count");
						if (bonusCount.HasValue)
						{
							result.loginbonus_count = bonusCount.Value;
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
