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
	public class Comm_Core_Api_Option_Update_Response_RootSerializer : MessagePackSerializer<Comm.Core.Api.Option.Update.Response.Root>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<Comm.Core.Api.Option.Update.Response.Main> _serializer1;
		private MessagePackSerializer<int> _serializer2;
		public Comm_Core_Api_Option_Update_Response_RootSerializer(SerializationContext context) : base(context)
		{
			PolymorphismSchema schema0 = null;
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			PolymorphismSchema schema1 = null;
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.Option.Update.Response.Main>(schema1);
			PolymorphismSchema schema2 = null;
			schema2 = null;
			this._serializer2 = context.GetSerializer<int>(schema2);
		}

		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Option.Update.Response.Root objectTree)
		{
			packer.PackMapHeader(8);
			this._serializer0.PackTo(packer, "body");
			this._serializer1.PackTo(packer, objectTree.body);
			this._serializer0.PackTo(packer, "dialog_message");
			this._serializer0.PackTo(packer, objectTree.dialog_message);
			this._serializer0.PackTo(packer, "error_message");
			this._serializer0.PackTo(packer, objectTree.error_message);
			this._serializer0.PackTo(packer, "exception_file");
			this._serializer0.PackTo(packer, objectTree.exception_file);
			this._serializer0.PackTo(packer, "exception_line");
			this._serializer2.PackTo(packer, objectTree.exception_line);
			this._serializer0.PackTo(packer, "execute_date");
			this._serializer0.PackTo(packer, objectTree.execute_date);
			this._serializer0.PackTo(packer, "reason_phrase");
			this._serializer0.PackTo(packer, objectTree.reason_phrase);
			this._serializer0.PackTo(packer, "status_code");
			this._serializer2.PackTo(packer, objectTree.status_code);
		}

		protected override Comm.Core.Api.Option.Update.Response.Root UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.Option.Update.Response.Root result;
			result = null;
			result = new Comm.Core.Api.Option.Update.Response.Root();
			if (unpacker.IsArrayHeader)
			{
				int i;
				i = 0;
				int unpacker_Items_Count;
				unpacker_Items_Count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.Option.Update.Response.Main temp_body;
				temp_body = null;
				if (i < unpacker_Items_Count)
				{
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						temp_body = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable_unpacker;
						disposable_unpacker = unpacker.ReadSubtree();
						try
						{
							temp_body = this._serializer1.UnpackFrom(disposable_unpacker);
						}
						finally
						{
							if (disposable_unpacker != null)
							{
								disposable_unpacker.Dispose();
							}
						}
					}
				}
				if (temp_body != null)
				{
					result.body = temp_body;
				}
				i++;
				string temp_dialog_message;
				temp_dialog_message = null;
				if (i < unpacker_Items_Count)
				{
					temp_dialog_message = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String dialog_message");
				}
				if (temp_dialog_message != null)
				{
					result.dialog_message = temp_dialog_message;
				}
				i++;
				string temp_error_message;
				temp_error_message = null;
				if (i < unpacker_Items_Count)
				{
					temp_error_message = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String error_message");
				}
				if (temp_error_message != null)
				{
					result.error_message = temp_error_message;
				}
				i++;
				string temp_exception_file;
				temp_exception_file = null;
				if (i < unpacker_Items_Count)
				{
					temp_exception_file = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String exception_file");
				}
				if (temp_exception_file != null)
				{
					result.exception_file = temp_exception_file;
				}
				i++;
				int? temp_exception_line;
				temp_exception_line = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_exception_line = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "Int32 exception_line");
				}
				if (temp_exception_line != null)
				{
					result.exception_line = temp_exception_line.Value;
				}
				i++;
				string temp_execute_date;
				temp_execute_date = null;
				if (i < unpacker_Items_Count)
				{
					temp_execute_date = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String execute_date");
				}
				if (temp_execute_date != null)
				{
					result.execute_date = temp_execute_date;
				}
				i++;
				string temp_reason_phrase;
				temp_reason_phrase = null;
				if (i < unpacker_Items_Count)
				{
					temp_reason_phrase = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String reason_phrase");
				}
				if (temp_reason_phrase != null)
				{
					result.reason_phrase = temp_reason_phrase;
				}
				i++;
				int? temp_status_code;
				temp_status_code = default(int?);
				if (i < unpacker_Items_Count)
				{
					temp_status_code = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "Int32 status_code");
				}
				if (temp_status_code != null)
				{
					result.status_code = temp_status_code.Value;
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
					temp_struct_key = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "MemberName");
					if (temp_struct_key != null)
					{
						key = temp_struct_key;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (key == "status_code")
					{
						int? temp_status_code;
						temp_status_code = default(int?);
						temp_status_code = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "Int32 status_code");
						if (temp_status_code != null)
						{
							result.status_code = temp_status_code.Value;
						}
					}
					else if (key == "reason_phrase")
					{
						string temp_reason_phrase;
						temp_reason_phrase = null;
						temp_reason_phrase = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String reason_phrase");
						if (temp_reason_phrase != null)
						{
							result.reason_phrase = temp_reason_phrase;
						}
					}
					else if (key == "execute_date")
					{
						string temp_execute_date;
						temp_execute_date = null;
						temp_execute_date = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String execute_date");
						if (temp_execute_date != null)
						{
							result.execute_date = temp_execute_date;
						}
					}
					else if (key == "exception_line")
					{
						int? temp_exception_line;
						temp_exception_line = default(int?);
						temp_exception_line = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "Int32 exception_line");
						if (temp_exception_line != null)
						{
							result.exception_line = temp_exception_line.Value;
						}
					}
					else if (key == "exception_file")
					{
						string temp_exception_file;
						temp_exception_file = null;
						temp_exception_file = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String exception_file");
						if (temp_exception_file != null)
						{
							result.exception_file = temp_exception_file;
						}
					}
					else if (key == "error_message")
					{
						string temp_error_message;
						temp_error_message = null;
						temp_error_message = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String error_message");
						if (temp_error_message != null)
						{
							result.error_message = temp_error_message;
						}
					}
					else if (key == "dialog_message")
					{
						string temp_dialog_message;
						temp_dialog_message = null;
						temp_dialog_message = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Option.Update.Response.Root), "System.String dialog_message");
						if (temp_dialog_message != null)
						{
							result.dialog_message = temp_dialog_message;
						}
					}
					else if (key == "body")
					{
						Comm.Core.Api.Option.Update.Response.Main temp_body;
						temp_body = null;
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i_);
						}
						if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
						{
							temp_body = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker disposable_unpacker;
							disposable_unpacker = unpacker.ReadSubtree();
							try
							{
								temp_body = this._serializer1.UnpackFrom(disposable_unpacker);
							}
							finally
							{
								if (disposable_unpacker != null)
								{
									disposable_unpacker.Dispose();
								}
							}
						}
						if (temp_body != null)
						{
							result.body = temp_body;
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
