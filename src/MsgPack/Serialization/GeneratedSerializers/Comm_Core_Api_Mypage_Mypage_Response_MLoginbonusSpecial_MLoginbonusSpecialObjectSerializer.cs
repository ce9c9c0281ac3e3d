using MLoginbonusSpecialObject = Comm.Core.Api.Mypage.Mypage.Response.MLoginbonusSpecial.MLoginbonusSpecialObject;

namespace MsgPack.Serialization.GeneratedSerializers
{
	[System.CodeDom.Compiler.GeneratedCode("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	public class Comm_Core_Api_Mypage_Mypage_Response_MLoginbonusSpecial_MLoginbonusSpecialObjectSerializer : MessagePackSerializer<MLoginbonusSpecialObject>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;
		private MessagePackSerializer<int?> _serializer2;

		public Comm_Core_Api_Mypage_Mypage_Response_MLoginbonusSpecial_MLoginbonusSpecialObjectSerializer(SerializationContext context) : base(context)
		{
			_serializer0 = context.GetSerializer<string>(null);
			_serializer1 = context.GetSerializer<int>(null);
			_serializer2 = context.GetSerializer<int?>(null);
		}

		protected override void PackToCore(Packer packer, MLoginbonusSpecialObject objectTree)
		{
			packer.PackMapHeader(10);
			_serializer0.PackTo(packer, "card_id");
			_serializer1.PackTo(packer, objectTree.card_id);
			_serializer0.PackTo(packer, "ed_date");
			_serializer0.PackTo(packer, objectTree.ed_date);
			_serializer0.PackTo(packer, "item_type");
			_serializer1.PackTo(packer, objectTree.item_type);
			_serializer0.PackTo(packer, "login_limited_count");
			_serializer1.PackTo(packer, objectTree.login_limited_count);
			_serializer0.PackTo(packer, "loginbonus_limited_count");
			_serializer1.PackTo(packer, objectTree.loginbonus_limited_count);
			_serializer0.PackTo(packer, "loginbonus_limited_resource_no");
			_serializer1.PackTo(packer, objectTree.loginbonus_limited_resource_no);
			_serializer0.PackTo(packer, "num");
			_serializer1.PackTo(packer, objectTree.num);
			_serializer0.PackTo(packer, "op_date");
			_serializer0.PackTo(packer, objectTree.op_date);
			_serializer0.PackTo(packer, "option_id");
			_serializer2.PackTo(packer, objectTree.option_id);
			_serializer0.PackTo(packer, "serif");
			_serializer0.PackTo(packer, objectTree.serif);
		}

		protected override MLoginbonusSpecialObject UnpackFromCore(Unpacker unpacker)
		{
			MLoginbonusSpecialObject result = new MLoginbonusSpecialObject();
			if (unpacker.IsArrayHeader)
			{
				int index = 0;
				int count = UnpackHelpers.GetItemsCount(unpacker);

				if (index < count)
				{
					int? cardId = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 card_id");
					if (cardId.HasValue)
					{
						result.card_id = cardId.Value;
					}
				}
				index++;

				if (index < count)
				{
					string edDate = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String ed_date");
					if (edDate != null)
					{
						result.ed_date = edDate;
					}
				}
				index++;

				if (index < count)
				{
					int? itemType = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 item_type");
					if (itemType.HasValue)
					{
						result.item_type = itemType.Value;
					}
				}
				index++;

				if (index < count)
				{
					int? loginLimitedCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 login_limited_count");
					if (loginLimitedCount.HasValue)
					{
						result.login_limited_count = loginLimitedCount.Value;
					}
				}
				index++;

				if (index < count)
				{
					int? bonusLimitedCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 loginbonus_limited_count");
					if (bonusLimitedCount.HasValue)
					{
						result.loginbonus_limited_count = bonusLimitedCount.Value;
					}
				}
				index++;

				if (index < count)
				{
					int? resourceNo = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 loginbonus_limited_resource_no");
					if (resourceNo.HasValue)
					{
						result.loginbonus_limited_resource_no = resourceNo.Value;
					}
				}
				index++;

				if (index < count)
				{
					int? num = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 num");
					if (num.HasValue)
					{
						result.num = num.Value;
					}
				}
				index++;

				if (index < count)
				{
					string opDate = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String op_date");
					if (opDate != null)
					{
						result.op_date = opDate;
					}
				}
				index++;

				if (index < count)
				{
					int? optionId = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "System.Nullable`1[System.Int32] option_id");
					if (optionId.HasValue)
					{
						result.option_id = optionId;
					}
				}
				index++;

				if (index < count)
				{
					string serif = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String serif");
					if (serif != null)
					{
						result.serif = serif;
					}
				}
				index++;
			}
			else
			{
				int count = UnpackHelpers.GetItemsCount(unpacker);
				for (int i = 0; i < count; i++)
				{
					string memberName = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "MemberName");
					if (memberName == null)
					{
						throw SerializationExceptions.NewNullIsProhibited("MemberName");
					}

					switch (memberName)
					{
						case "serif":
						{
							string serif = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String serif");
							if (serif != null)
							{
								result.serif = serif;
							}
							break;
						}
						case "option_id":
						{
							int? optionId = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "System.Nullable`1[System.Int32] option_id");
							if (optionId.HasValue)
							{
								result.option_id = optionId;
							}
							break;
						}
						case "op_date":
						{
							string opDate = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String op_date");
							if (opDate != null)
							{
								result.op_date = opDate;
							}
							break;
						}
						case "num":
						{
							int? num = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 num");
							if (num.HasValue)
							{
								result.num = num.Value;
							}
							break;
						}
						case "loginbonus_limited_resource_no":
						{
							int? resourceNo = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 loginbonus_limited_resource_no");
							if (resourceNo.HasValue)
							{
								result.loginbonus_limited_resource_no = resourceNo.Value;
							}
							break;
						}
						case "loginbonus_limited_count":
						{
							int? bonusLimitedCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 loginbonus_limited_count");
							if (bonusLimitedCount.HasValue)
							{
								result.loginbonus_limited_count = bonusLimitedCount.Value;
							}
							break;
						}
						case "login_limited_count":
						{
							int? loginLimitedCount = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 login_limited_count");
							if (loginLimitedCount.HasValue)
							{
								result.login_limited_count = loginLimitedCount.Value;
							}
							break;
						}
						case "item_type":
						{
							int? itemType = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 item_type");
							if (itemType.HasValue)
							{
								result.item_type = itemType.Value;
							}
							break;
						}
						case "ed_date":
						{
							string edDate = UnpackHelpers.UnpackStringValue(unpacker, typeof(MLoginbonusSpecialObject), "System.String ed_date");
							if (edDate != null)
							{
								result.ed_date = edDate;
							}
							break;
						}
						case "card_id":
						{
							int? cardId = UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(MLoginbonusSpecialObject), "Int32 card_id");
							if (cardId.HasValue)
							{
								result.card_id = cardId.Value;
							}
							break;
						}
						default:
							unpacker.Skip();
							break;
					}
				}
			}
			return result;
		}
	}
}
