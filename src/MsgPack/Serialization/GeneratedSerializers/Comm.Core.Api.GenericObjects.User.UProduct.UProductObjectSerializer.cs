/*
 * Converts a UProductObject, with the two int fields get_count and product_id, to and from
 * MessagePack. The constructor caches a string serializer for keys and an int serializer for
 * values before any pack or unpack call. PackToCore writes a two-entry map with get_count first.
 * UnpackFromCore reads that map with keys in any order, or an array whose first two elements are
 * get_count and then product_id. A field whose value is missing or nil keeps the constructor's
 * value.
 */
#pragma warning disable 162
#pragma warning disable 219
#pragma warning disable 414
#pragma warning disable 649

using System;
using System.Linq;
using MsgPack;

namespace MsgPack.Serialization.GeneratedSerializers 
{
	/// <summary>
	///		<strong>WARNING:</strong> Do not cherry-pick updates. 
	///		Do not modify this code.
	///		MessagePackSerializer for Comm.Core.Api.GenericObjects.User.UProduct.UProductObject
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UProduct_UProductObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UProduct.UProductObject>
	{
		/// <summary>
		/// Writes the keys when packing; unpacking reads keys through
		/// UnpackHelpers.UnpackStringValue instead.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Writes both int fields when packing; unpacking uses
		/// UnpackHelpers.UnpackNullableInt32Value for them.
		/// </summary>
		private MessagePackSerializer<int> _serializer1;
		public Comm_Core_Api_GenericObjects_User_UProduct_UProductObjectSerializer(SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UProduct.UProductObject objectTree)
		{
			// The count of 2 must match the two key/value pairs below, and their order (get_count,
			// then product_id) is the order the array branch expects.
			packer.PackMapHeader(2);
			this._serializer0.PackTo(packer, "get_count");
			this._serializer1.PackTo(packer, objectTree.get_count);
			this._serializer0.PackTo(packer, "product_id");
			this._serializer1.PackTo(packer, objectTree.product_id);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UProduct.UProductObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.GenericObjects.User.UProduct.UProductObject result = default(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject);
			result = new Comm.Core.Api.GenericObjects.User.UProduct.UProductObject();
			// Array form: element 0 fills get_count and element 1 fills product_id. For example, a
			// one-element array sets only get_count, and product_id keeps its default.
			if (unpacker.IsArrayHeader)
			{
				int unpacked = default(int);
				unpacked = 0;
				int itemsCount = default(int);
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject), "Int32 get_count");
				}
				if (nullable0.HasValue)
				{
					result.get_count = nullable0.Value;
				}
				// The counter moves past get_count even if it was not read, so the next check
				// tests product_id's position.
				unpacked = (unpacked + 1);
				System.Nullable<int> nullable1 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject), "Int32 product_id");
				}
				if (nullable1.HasValue)
				{
					result.product_id = nullable1.Value;
				}
				unpacked = (unpacked + 1);
			}
			else
			{
				int unpacked = default(int);
				unpacked = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// One key/value pair is handled per pass, and keys may come in any order.
				for (int i = 0; (i < unpacked); i = (i + 1))
				{
					string memberName = default(string);
					string tmp0 = default(string);
					// A null key stops unpacking with an exception.
					tmp0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject), "MemberName");
					if ((tmp0 != null))
					{
						memberName = tmp0;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					// Each key matches at most one branch; if a key repeats, the later value
					// replaces the earlier one when it has a value.
					if ((memberName == "product_id"))
					{
						System.Nullable<int> tmp1 = default(System.Nullable<int>);
						tmp1 = default(System.Nullable<int>);
						tmp1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject), "Int32 product_id");
						if (tmp1.HasValue)
						{
							result.product_id = tmp1.Value;
						}
					}
					else
					{
						if ((memberName == "get_count"))
						{
							System.Nullable<int> tmp2 = default(System.Nullable<int>);
							tmp2 = default(System.Nullable<int>);
							tmp2 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UProduct.UProductObject), "Int32 get_count");
							if (tmp2.HasValue)
							{
								result.get_count = tmp2.Value;
							}
						}
						else
						{
							// The value of an unrecognized key is skipped in full, so the loop
							// stays aligned on keys.
							unpacker.Skip();
						}
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns whenTrue if condition is true, otherwise whenFalse; both arguments are evaluated
		/// before the call.
		/// </summary>
		private static T __Conditional<T>(bool condition, T whenTrue, T whenFalse)
		{
			if (condition)
			{
				return whenTrue;
			}
			else
			{
				return whenFalse;
			}
		}
	}
}
