/*
 * Converts a sell request Main, which holds two arrays of long values, to and from MessagePack.
 * PackToCore writes a two-entry map keyed by sell_card_list and sell_card_storage_list.
 * UnpackFromCore accepts that map, or a two-item array with the items in the same order. One
 * cached long[] serializer handles both properties. A nil value leaves a property as the Main
 * constructor set it.
 */
using System.Linq;
using System.CodeDom;
using System.CodeDom.Compiler;
using MsgPack;
using MsgPack.Serialization;

namespace MsgPack.Serialization.GeneratedSerializers
{
	/// <summary>
	///		<see cref="T:MsgPack.Serialization.GeneratedSerializers.Comm_Core_Api_Card_Sell_Request_MainSerializer"/> is the serializer for Comm.Core.Api.Card.Sell.Request.Main.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_Card_Sell_Request_MainSerializer : MessagePackSerializer<global::Comm.Core.Api.Card.Sell.Request.Main>
	{
		
		/// <summary>
		/// Used only to write the two map keys.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		
		/// <summary>
		/// Shared by both long[] properties, for packing and on every unpack path.
		/// </summary>
		private MessagePackSerializer<long[]> _serializer1;

		/// <summary>
		///		Initialize a new <see cref="Comm_Core_Api_Card_Sell_Request_MainSerializer"/>.
		/// </summary>
		/// <param name="context">The <see cref="SerializationContext"/> that holds configuration parameters.</param>
		public Comm_Core_Api_Card_Sell_Request_MainSerializer(global::MsgPack.Serialization.SerializationContext context) : 
				base(context)
		{
			// Both serializers are fetched once with a null schema and reused for every later
			// call.
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<long[]>(schema1);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, global::Comm.Core.Api.Card.Sell.Request.Main objectTree)
		{
			// The count of 2 matches the two key/value pairs below and must change along with
			// them. The key order here is also the item order of the array form.
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "sell_card_list");
			this._serializer1.PackTo(packer, objectTree.sell_card_list);
			this._serializer0.PackTo(packer, "sell_card_storage_list");
			this._serializer1.PackTo(packer, objectTree.sell_card_storage_list);
		}
		
		protected override global::Comm.Core.Api.Card.Sell.Request.Main UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			global::Comm.Core.Api.Card.Sell.Request.Main result = default(global::Comm.Core.Api.Card.Sell.Request.Main);
			result = new global::Comm.Core.Api.Card.Sell.Request.Main();
			if (unpacker.IsArrayHeader)
			{
				int unpacked0 = 0;
				int itemsCount0 = 0;
				// Array form: item 0 fills sell_card_list and item 1 fills sell_card_storage_list.
				// A one-item array sets only sell_card_list, and an empty array sets neither.
				itemsCount0 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				long[] nullable0 = default(long[]);
				if ((unpacked0 < itemsCount0))
				{
					// A false Read means the input ended before item 0 could be reached.
					if ((unpacker.Read() == false))
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(0);
					}
					// A long array normally arrives as an array header, so the usual path reads
					// through a subtree unpacker bounded to that array and disposed in finally.
					// The direct call covers a scalar such as nil.
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable0 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable0 = default(global::MsgPack.Unpacker);
						disposable0 = unpacker.ReadSubtree();
						try {
							nullable0 = this._serializer1.UnpackFrom(disposable0);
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
				// A nil array leaves the property as constructed rather than assigning null.
				if ((nullable0 != null))
				{
					result.sell_card_list = nullable0;
				}
				// The counter moves past slot 0 whether or not it was read, so the next check
				// compares slot 1 against the declared length.
				unpacked0 = (unpacked0 + 1);
				long[] nullable1 = default(long[]);
				if ((unpacked0 < itemsCount0))
				{
					if ((unpacker.Read() == false))
					{
						// Slot 1 follows the same steps as slot 0, but a missing item is reported
						// as index 1.
						throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(1);
					}
					if (((unpacker.IsArrayHeader == false) 
								&& (unpacker.IsMapHeader == false)))
					{
						nullable1 = this._serializer1.UnpackFrom(unpacker);
					}
					else
					{
						global::MsgPack.Unpacker disposable1 = default(global::MsgPack.Unpacker);
						disposable1 = unpacker.ReadSubtree();
						try {
							nullable1 = this._serializer1.UnpackFrom(disposable1);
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
				if ((nullable1 != null))
				{
					result.sell_card_storage_list = nullable1;
				}
				unpacked0 = (unpacked0 + 1);
			}
			else
			{
				int itemsCount1 = 0;
				itemsCount1 = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// Map form: keys may arrive in either order, and each pass reads one key and then
				// its value.
				for (int i = 0; (i < itemsCount1); i = (i + 1))
				{
					string memberName = default(string);
					string nullable2 = default(string);
					nullable2 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(global::Comm.Core.Api.Card.Sell.Request.Main), "MemberName");
					if ((nullable2 != null))
					{
						memberName = nullable2;
					}
					else
					{
						// A nil key cannot be matched to a property, so it throws.
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// The key is compared exactly. If a key repeats, the later value overwrites
					// the earlier one unless the later value is nil.
					if ((memberName == "sell_card_storage_list"))
					{
						long[] nullable3 = default(long[]);
						if ((unpacker.Read() == false))
						{
							// In the map form, the missing-item index is the pair number i rather
							// than a fixed slot.
							throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
						}
						if (((unpacker.IsArrayHeader == false) 
									&& (unpacker.IsMapHeader == false)))
						{
							nullable3 = this._serializer1.UnpackFrom(unpacker);
						}
						else
						{
							global::MsgPack.Unpacker disposable2 = default(global::MsgPack.Unpacker);
							disposable2 = unpacker.ReadSubtree();
							try {
								nullable3 = this._serializer1.UnpackFrom(disposable2);
							}
							finally
							{
								if ((disposable2 != null))
								{
									disposable2.Dispose();
								}
							}
						}
						if ((nullable3 != null))
						{
							result.sell_card_storage_list = nullable3;
						}
					}
					else
					{
						if ((memberName == "sell_card_list"))
						{
							long[] nullable4 = default(long[]);
							if ((unpacker.Read() == false))
							{
								throw global::MsgPack.Serialization.SerializationExceptions.NewMissingItem(i);
							}
							if (((unpacker.IsArrayHeader == false) 
										&& (unpacker.IsMapHeader == false)))
							{
								nullable4 = this._serializer1.UnpackFrom(unpacker);
							}
							else
							{
								global::MsgPack.Unpacker disposable3 = default(global::MsgPack.Unpacker);
								disposable3 = unpacker.ReadSubtree();
								try {
									nullable4 = this._serializer1.UnpackFrom(disposable3);
								}
								finally
								{
									if ((disposable3 != null))
									{
										disposable3.Dispose();
									}
								}
							}
							if ((nullable4 != null))
							{
								result.sell_card_list = nullable4;
							}
						}
						else
						{
							// Discards the value of an unrecognised key so that the next pass
							// lands on a key.
							unpacker.Skip();
						}
					}
				}
			}
			// For an empty map or array, the Main is returned untouched from its constructor.
			return result;
		}
		
		/// <summary>
		/// Picks whenTrue or whenFalse by condition. Both values are evaluated before the choice is
		/// made.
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
