using System;
using System.Linq;
using MsgPack.Serialization;
namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// シリアライザ
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute]
	public class Comm_Core_Api_Outing_Open_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Outing.Open.Request.Main>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;
		public Comm_Core_Api_Outing_Open_Request_MainSerializer(SerializationContext context) : base(context)
		{
			PolymorphismSchema schema0 = null;
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			PolymorphismSchema schema1 = null;
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}

		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Outing.Open.Request.Main objectTree)
		{
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "event_id");
			this._serializer1.PackTo(packer, objectTree.event_id);
			this._serializer0.PackTo(packer, "spot_id");
			this._serializer1.PackTo(packer, objectTree.spot_id);
		}

		protected override Comm.Core.Api.Outing.Open.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.Outing.Open.Request.Main result;
			result = null;
			result = new Comm.Core.Api.Outing.Open.Request.Main();
			if (unpacker.IsArrayHeader)
			{
				int i;
				i = 0;
				int unpacker_Items_Count;
				unpacker_Items_Count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				int? temp_event_id;
				temp_event_id = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_event_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Open.Request.Main), "Int32 event_id");
				}
				if (temp_event_id != null)
				{
					result.event_id = temp_event_id.Value;
				}
				i++;
				int? temp_spot_id;
				temp_spot_id = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_spot_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Open.Request.Main), "Int32 spot_id");
				}
				if (temp_spot_id != null)
				{
					result.spot_id = temp_spot_id.Value;
				}
				i++;
			}
			else
			{
				int unpacker_Items_Count_;
				unpacker_Items_Count_ = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				for (int i_ = 0; i_ < unpacker_Items_Count_; i_++)
				{
					string key;
					key = null;
					string temp_struct_key;
					temp_struct_key = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Open.Request.Main), "MemberName");
					if (temp_struct_key != null)
					{
						key = temp_struct_key;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (key == "spot_id")
					{
						int? temp_spot_id;
						temp_spot_id = default(int?);
						temp_spot_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Open.Request.Main), "Int32 spot_id");
						if (temp_spot_id != null)
						{
							result.spot_id = temp_spot_id.Value;
						}
					}
					else if (key == "event_id")
					{
						int? temp_event_id;
						temp_event_id = default(int?);
						temp_event_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Open.Request.Main), "Int32 event_id");
						if (temp_event_id != null)
						{
							result.event_id = temp_event_id.Value;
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

		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition)
			{
				return whenTrue;
			}
			return whenFalse;
		}
	}
}
