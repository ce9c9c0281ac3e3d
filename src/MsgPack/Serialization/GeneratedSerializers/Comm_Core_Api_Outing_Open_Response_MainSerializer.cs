using System.Linq;
using MsgPack.Serialization;
namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	/// シリアライザ
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[System.Diagnostics.DebuggerNonUserCodeAttribute]
	public class Comm_Core_Api_Outing_Open_Response_MainSerializer : MessagePackSerializer<Comm.Core.Api.Outing.Open.Response.Main>
	{
		private MessagePackSerializer<string> _serializer0;
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer1;
		private MessagePackSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject> _serializer2;
		public Comm_Core_Api_Outing_Open_Response_MainSerializer(SerializationContext context) : base(context)
		{
			PolymorphismSchema schema0 = null;
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			PolymorphismSchema schema1 = null;
			schema1 = null;
			this._serializer1 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema1);
			PolymorphismSchema schema2 = null;
			schema2 = null;
			this._serializer2 = context.GetSerializer<Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject>(schema2);
		}

		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.Outing.Open.Response.Main objectTree)
		{
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer1.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "outing_spot_open");
			this._serializer2.PackTo(packer, objectTree.outing_spot_open);
		}

		protected override Comm.Core.Api.Outing.Open.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.Outing.Open.Response.Main result;
			result = null;
			result = new Comm.Core.Api.Outing.Open.Response.Main();
			if (unpacker.IsArrayHeader)
			{
				int i;
				i = 0;
				int unpacker_Items_Count;
				unpacker_Items_Count = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject temp_item_save_info;
				temp_item_save_info = null;
				if (i < unpacker_Items_Count)
				{
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						temp_item_save_info = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable_unpacker;
						disposable_unpacker = unpacker.ReadSubtree();
						try
						{
							temp_item_save_info = this._serializer1.UnpackFrom(disposable_unpacker);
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
				if (temp_item_save_info != null)
				{
					result.item_save_info = temp_item_save_info;
				}
				i++;
				Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject temp_outing_spot_open;
				temp_outing_spot_open = null;
				if (i < unpacker_Items_Count)
				{
					if (!unpacker.Read())
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
					{
						temp_outing_spot_open = this._serializer2.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable_unpacker;
						disposable_unpacker = unpacker.ReadSubtree();
						try
						{
							temp_outing_spot_open = this._serializer2.UnpackFrom(disposable_unpacker);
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
				if (temp_outing_spot_open != null)
				{
					result.outing_spot_open = temp_outing_spot_open;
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
					temp_struct_key = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.Outing.Open.Response.Main), "MemberName");
					if (temp_struct_key != null)
					{
						key = temp_struct_key;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if (key == "outing_spot_open")
					{
						Comm.Core.Api.GenericObjects.Others.ItemEventInfoRoot.ItemEventInfoRootObject temp_outing_spot_open;
						temp_outing_spot_open = null;
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i_);
						}
						if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
						{
							temp_outing_spot_open = this._serializer2.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker disposable_unpacker;
							disposable_unpacker = unpacker.ReadSubtree();
							try
							{
								temp_outing_spot_open = this._serializer2.UnpackFrom(disposable_unpacker);
							}
							finally
							{
								if (disposable_unpacker != null)
								{
									disposable_unpacker.Dispose();
								}
							}
						}
						if (temp_outing_spot_open != null)
						{
							result.outing_spot_open = temp_outing_spot_open;
						}
					}
					else if (key == "item_save_info")
					{
						Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject temp_item_save_info;
						temp_item_save_info = null;
						if (!unpacker.Read())
						{
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i_);
						}
						if(!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
						{
							temp_item_save_info = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker disposable_unpacker;
							disposable_unpacker = unpacker.ReadSubtree();
							try
							{
								temp_item_save_info = this._serializer1.UnpackFrom(disposable_unpacker);
							}
							finally
							{
								if (disposable_unpacker != null)
								{
									disposable_unpacker.Dispose();
								}
							}
						}
						if (temp_item_save_info != null)
						{
							result.item_save_info = temp_item_save_info;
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
