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
	public class Comm_Core_Api_Outing_Retire_Request_MainSerializer : MessagePackSerializer<Comm.Core.Api.Outing.Retire.Request.Main>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<int> _serializer1;
		public Comm_Core_Api_Outing_Retire_Request_MainSerializer(SerializationContext context) : base(context)
		{
			PolymorphismSchema schema0 = null;
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			PolymorphismSchema schema1 = null;
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}

		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Outing.Retire.Request.Main objectTree)
		{
			packer.PackMapHeader(3);
			this._serializer0.PackTo(packer, "outing_id");
			this._serializer1.PackTo(packer, objectTree.outing_id);
			this._serializer0.PackTo(packer, "program_id");
			this._serializer1.PackTo(packer, objectTree.program_id);
			this._serializer0.PackTo(packer, "spot_id");
			this._serializer1.PackTo(packer, objectTree.spot_id);
		}

		protected override Comm.Core.Api.Outing.Retire.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.Outing.Retire.Request.Main result;
			result = null;
			result = new Comm.Core.Api.Outing.Retire.Request.Main();
			if (unpacker.IsArrayHeader)
			{
				int i;
				i = 0;
				int unpacker_Items_Count;
				unpacker_Items_Count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				int? temp_outing_id;
				temp_outing_id = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_outing_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 outing_id");
				}
				if (temp_outing_id != null)
				{
					result.outing_id = temp_outing_id.Value;
				}
				i++;
				int? temp_program_id;
				temp_program_id = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_program_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 program_id");
				}
				if (temp_program_id != null)
				{
					result.program_id = temp_program_id.Value;
				}
				i++;
				int? temp_spot_id;
				temp_spot_id = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_spot_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 spot_id");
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
					temp_struct_key = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "MemberName");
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
						temp_spot_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 spot_id");
						if (temp_spot_id != null)
						{
							result.spot_id = temp_spot_id.Value;
						}
					}
					else if (key == "program_id")
					{
						int? temp_program_id;
						temp_program_id = default(int?);
						temp_program_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 program_id");
						if (temp_program_id != null)
						{
							result.program_id = temp_program_id.Value;
						}
					}
					else if (key == "outing_id")
					{
						int? temp_outing_id;
						temp_outing_id = default(int?);
						temp_outing_id = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Outing.Retire.Request.Main), "Int32 outing_id");
						if (temp_outing_id != null)
						{
							result.outing_id = temp_outing_id.Value;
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
