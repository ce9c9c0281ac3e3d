/*
 * Converts a UOptionObject, whose only packed field is the int auto_card_lock_bit, to and from
 * MessagePack. The constructor caches a string serializer for the key and an int serializer for
 * the value. PackToCore writes a one-entry map, and UnpackFromCore accepts either a map, matched
 * by key, or an array, matched by position.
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
	///		MessagePackSerializer for Comm.Core.Api.GenericObjects.User.UOption.UOptionObject
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MsgPack.Serialization.CodeDomSerializers.CodeDomSerializerBuilder", "0.6.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	public class Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer : MessagePackSerializer<Comm.Core.Api.GenericObjects.User.UOption.UOptionObject>
	{
		/// <summary>
		/// Writes the key string when packing; keys are read with UnpackHelpers.UnpackStringValue
		/// when unpacking.
		/// </summary>
		private MessagePackSerializer<string> _serializer0;
		/// <summary>
		/// Writes auto_card_lock_bit when packing; unpacking reads it through
		/// UnpackHelpers.UnpackNullableInt32Value.
		/// </summary>
		private MessagePackSerializer<int> _serializer1;
		public Comm_Core_Api_GenericObjects_User_UOption_UOptionObjectSerializer(SerializationContext context) : 
				base(context)
		{
			global::MsgPack.Serialization.PolymorphismSchema schema0 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema0 = null;
			this._serializer0 = context.GetSerializer<string>(schema0);
			global::MsgPack.Serialization.PolymorphismSchema schema1 = default(global::MsgPack.Serialization.PolymorphismSchema);
			schema1 = null;
			this._serializer1 = context.GetSerializer<int>(schema1);
		}
		
		protected override void PackToCore(global::MsgPack.Packer packer, Comm.Core.Api.GenericObjects.User.UOption.UOptionObject objectTree)
		{
			// The count of 1 must match the single key/value pair written below.
			packer.PackMapHeader(1);
			this._serializer0.PackTo(packer, "auto_card_lock_bit");
			this._serializer1.PackTo(packer, objectTree.auto_card_lock_bit);
		}
		
		protected override Comm.Core.Api.GenericObjects.User.UOption.UOptionObject UnpackFromCore(global::MsgPack.Unpacker unpacker)
		{
			Comm.Core.Api.GenericObjects.User.UOption.UOptionObject result = default(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject);
			result = new Comm.Core.Api.GenericObjects.User.UOption.UOptionObject();
			// Array form: only element 0 is read, as auto_card_lock_bit. An empty array or a nil
			// element leaves the constructor's value, and further elements are not read here.
			if (unpacker.IsArrayHeader)
			{
				int unpacked = default(int);
				unpacked = 0;
				int itemsCount = default(int);
				itemsCount = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				System.Nullable<int> nullable0 = default(System.Nullable<int>);
				if ((unpacked < itemsCount))
				{
					nullable0 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject), "Int32 auto_card_lock_bit");
				}
				if (nullable0.HasValue)
				{
					result.auto_card_lock_bit = nullable0.Value;
				}
				unpacked = (unpacked + 1);
			}
			else
			{
				int unpacked = default(int);
				unpacked = global::MsgPack.Serialization.UnpackHelpers.GetItemsCount(unpacker);
				// One key/value pair is handled per pass; a key that appears twice is read twice,
				// and the later value wins when it has one.
				for (int i = 0; (i < unpacked); i = (i + 1))
				{
					string memberName = default(string);
					string tmp0 = default(string);
					// A null key stops unpacking with an exception.
					tmp0 = global::MsgPack.Serialization.UnpackHelpers.UnpackStringValue(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject), "MemberName");
					if ((tmp0 != null))
					{
						memberName = tmp0;
					}
					else
					{
						throw global::MsgPack.Serialization.SerializationExceptions.NewNullIsProhibited("MemberName");
					}
					if ((memberName == "auto_card_lock_bit"))
					{
						System.Nullable<int> tmp1 = default(System.Nullable<int>);
						tmp1 = default(System.Nullable<int>);
						tmp1 = global::MsgPack.Serialization.UnpackHelpers.UnpackNullableInt32Value(unpacker, typeof(Comm.Core.Api.GenericObjects.User.UOption.UOptionObject), "Int32 auto_card_lock_bit");
						if (tmp1.HasValue)
						{
							result.auto_card_lock_bit = tmp1.Value;
						}
					}
					else
					{
						// The value of any other key is skipped in full, so the next pass starts
						// on a key.
						unpacker.Skip();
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
