/*
 * Converts a sell response Main to and from MessagePack: a hash string, an item_save_info object,
 * an out_card_list array of longs and a user object. PackToCore writes a four-entry map with keys
 * in alphabetical order. UnpackFromCore reads either that map or a four-item array whose positions
 * follow the same order. Each non-string member has its own cached serializer. That serializer is
 * called directly for a scalar value, or through a disposable subtree unpacker for a nested array
 * or map. Nil or absent values leave the freshly constructed Main's properties as they were.
 */
using System;
using System.Linq;
using System.CodeDom;
using System.CodeDom.Compiler;
using MsgPack;
using MsgPack.Serialization;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		<see cref="T:MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Card_Sell_Response_MainSerializer"/> is the serializer for Comm.Core.Api.Card.Sell.Response.Main.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Card_Sell_Response_MainSerializer : MessagePackSerializer<global::Comm.Core.Api.Card.Sell.Response.Main>
	{
		
		/// <summary>
		/// Writes the four keys and the hash value. The unpack paths read hash through
		/// UnpackHelpers instead.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Handles item_save_info in both directions.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject> _serializer1;
		
		/// <summary>
		/// Handles out_card_list in both directions.
		/// </summary>
		private MessagePackSerializer<long[]> _serializer2;
		
		/// <summary>
		/// Handles the nested user object in both directions.
		/// </summary>
		private MessagePackSerializer<global::Comm.Core.Api.Card.Sell.Response.User.UserObject> _serializer3;

		/// <summary>
		///		Initialize a new <see cref="Comm_Core_Api_Card_Sell_Response_MainSerializer"/>.
		/// </summary>
		/// <param name="context">The <see cref="SerializationContext"/> that holds configuration parameters.</param>
		public Comm_Core_Api_Card_Sell_Response_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			// Dependencies are resolved once with null schemas. Both pack and unpack assume these
			// four fields are already set.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject>(schema1);
			global::MsgPack.Serialization.PolymorphismSchema schema2 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema2 = null;
			this._serializer2 = context.GetSerializer<long[]>(schema2);
			global::MsgPack.Serialization.PolymorphismSchema schema3 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema3 = null;
			this._serializer3 = context.GetSerializer<global::Comm.Core.Api.Card.Sell.Response.User.UserObject>(schema3);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Card.Sell.Response.Main objectTree)
		{
			// The count of 4 matches the pairs below. The key order hash, item_save_info,
			// out_card_list, user is also the slot order that the array branch reads.
			packer.PackMapHeader(4);
			this._serializer0.PackTo(packer, "hash");
			this._serializer0.PackTo(packer, objectTree.hash);
			this._serializer0.PackTo(packer, "item_save_info");
			this._serializer1.PackTo(packer, objectTree.item_save_info);
			this._serializer0.PackTo(packer, "out_card_list");
			this._serializer2.PackTo(packer, objectTree.out_card_list);
			this._serializer0.PackTo(packer, "user");
			this._serializer3.PackTo(packer, objectTree.user);
		}
		
		protected override global::Comm.Core.Api.Card.Sell.Response.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Card.Sell.Response.Main result = default(global::Comm.Core.Api.Card.Sell.Response.Main);
			result = new global::Comm.Core.Api.Card.Sell.Response.Main();
			if (unpacker.IsArrayHeader)
			{
				int unpacked0 = 0;
				int itemsCount0 = 0;
				// Array form: item k fills the k-th property in key order, and slots past the
				// declared length are not read. A two-item array, for example, sets hash and
				// item_save_info only.
				itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				string nullable0 = default(string);
				if ((unpacked0 < itemsCount0))
				{
					// The string helper consumes the value without a prior Read, unlike the three
					// object slots that follow.
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Main), "System.String hash");
				}
				if ((nullable0 != null))
				{
					result.hash = nullable0;
				}
				unpacked0 = (unpacked0 + 1);
				global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable1 = default(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
				if ((unpacked0 < itemsCount0))
				{
					// Read positions on item 1. If the input ends first, item 1 is reported as
					// missing.
					if ((unpacker.Read() == false))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					// A scalar such as nil is read on the current unpacker. An array or map is
					// read through a subtree unpacker limited to that collection, which the
					// finally block disposes even when the nested serializer throws.
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable1 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
						disposable0 = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer1.UnpackFrom(disposable0);
						}
						finally
						{
							if ((disposable0 != null))
							{
								disposable0.Dispose();
							}
						}
					}
				}
				// Only a non-nil result replaces the constructed item_save_info.
				if ((nullable1 != null))
				{
					result.item_save_info = nullable1;
				}
				// unpacked0 rises after every slot, whether read or not, which keeps each later
				// length check in step with the slot index.
				unpacked0 = (unpacked0 + 1);
				long[] nullable2 = default(long[]);
				if ((unpacked0 < itemsCount0))
				{
					if ((unpacker.Read() == false))
					{
						// out_card_list is item 2 and is read the same way with the long[]
						// serializer.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(2);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable2 = this._serializer2.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
						disposable1 = unpacker.ReadSubtree();
						try {
							nullable2 = this._serializer2.UnpackFrom(disposable1);
						}
						finally
						{
							if ((disposable1 != null))
							{
								disposable1.Dispose();
							}
						}
					}
				}
				if ((nullable2 != null))
				{
					result.out_card_list = nullable2;
				}
				unpacked0 = (unpacked0 + 1);
				global::Comm.Core.Api.Card.Sell.Response.User.UserObject nullable3 = default(global::Comm.Core.Api.Card.Sell.Response.User.UserObject);
				if ((unpacked0 < itemsCount0))
				{
					if ((unpacker.Read() == false))
					{
						// user is item 3, the last slot of the array form.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(3);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable3 = this._serializer3.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
						disposable2 = unpacker.ReadSubtree();
						try {
							nullable3 = this._serializer3.UnpackFrom(disposable2);
						}
						finally
						{
							if ((disposable2 != null))
							{
								disposable2.Dispose();
							}
						}
					}
				}
				if ((nullable3 != null))
				{
					result.user = nullable3;
				}
				unpacked0 = (unpacked0 + 1);
			}
			else
			{
				int itemsCount1 = 0;
				itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Map form: each pass reads one key, then the value for that key.
				for (int i = 0; (i < itemsCount1); i = (i + 1))
				{
					string memberName = default(string);
					string nullable4 = default(string);
					nullable4 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Main), "MemberName");
					if ((nullable4 != null))
					{
						memberName = nullable4;
					}
					else
					{
						// A nil key throws, because it cannot be matched to a property.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Keys are matched by exact string equality, so the order of these tests does
					// not matter. A repeated key keeps its last non-nil value.
					if ((memberName == "user"))
					{
						global::Comm.Core.Api.Card.Sell.Response.User.UserObject nullable5 = default(global::Comm.Core.Api.Card.Sell.Response.User.UserObject);
						if ((unpacker.Read() == false))
						{
							// Here the index i names the pair that was being read when the input
							// ended.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false)))
						{
							nullable5 = this._serializer3.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
							disposable3 = unpacker.ReadSubtree();
							try {
								nullable5 = this._serializer3.UnpackFrom(disposable3);
							}
							finally
							{
								if ((disposable3 != null))
								{
									disposable3.Dispose();
								}
							}
						}
						if ((nullable5 != null))
						{
							result.user = nullable5;
						}
					}
					else
					{
						if ((memberName == "out_card_list"))
						{
							long[] nullable6 = default(long[]);
							if ((unpacker.Read() == false))
							{
								throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false)))
							{
								nullable6 = this._serializer2.UnpackFrom(unpacker);
							}
							else
							{
								global::MsgPack.Unpacker disposable4 = default(global::MsgPack.Unpacker);
								disposable4 = unpacker.ReadSubtree();
								try {
									nullable6 = this._serializer2.UnpackFrom(disposable4);
								}
								finally
								{
									if ((disposable4 != null))
									{
										disposable4.Dispose();
									}
								}
							}
							if ((nullable6 != null))
							{
								result.out_card_list = nullable6;
							}
						}
						else
						{
							if ((memberName == "item_save_info"))
							{
								global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject nullable7 = default(global::Comm.Core.Api.GenericObjects.Others.ItemSaveInfo.ItemSaveInfoObject);
								if ((unpacker.Read() == false))
								{
									throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
								}
								if (((unpacker.IsArrayHeader == false) 
											&& (unpacker.IsMapHeader == false)))
								{
									nullable7 = this._serializer1.UnpackFrom(unpacker);
								}
								else
								{
									global::MsgPack.Unpacker disposable5 = default(global::MsgPack.Unpacker);
									disposable5 = unpacker.ReadSubtree();
									try {
										nullable7 = this._serializer1.UnpackFrom(disposable5);
									}
									finally
									{
										if ((disposable5 != null))
										{
											disposable5.Dispose();
										}
									}
								}
								// A nil item_save_info leaves the constructed value in place.
								if ((nullable7 != null))
								{
									result.item_save_info = nullable7;
								}
							}
							else
							{
								if ((memberName == "hash"))
								{
									string nullable8 = default(string);
									nullable8 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Response.Main), "System.String hash");
									if ((nullable8 != null))
									{
										result.hash = nullable8;
									}
								}
								else
								{
									// The value of an unknown key is skipped so that the next pass
									// starts on a key rather than a value.
									unpacker.Skip();
								}
							}
						}
					}
				}
			}
			// For an empty map or array, the Main comes back exactly as its constructor made it.
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue when condition is true, otherwise whenFalse. Both arguments are
		/// computed before the call.
		/// </summary>
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition) {
				return whenTrue;
			}
			else {
				return whenFalse;
			}
		}
	}
}
