// Stands in for MsgPack-Cli's UnpackHelpers, which the generated code spells under three namespaces.
using System;

namespace MsgPack.Serialization
{
	public class UnpackHelpers
	{
		public static int GetItemsCount(Unpacker unpacker)
		{
			if (!unpacker.IsArrayHeader && !unpacker.IsMapHeader)
			{
				throw new System.Runtime.Serialization.SerializationException("A map or array was expected.");
			}
			return unpacker.ItemsCount;
		}

		// Each reads the next item; nil gives null.
		public static string UnpackStringValue(Unpacker unpacker, Type objectType, string memberName)
		{
			// objectType and memberName go unused here; MsgPack-Cli names them in its unpacking
			// errors.
			return (string)unpacker.ReadScalar();
		}

		public static int? UnpackNullableInt32Value(Unpacker unpacker, Type objectType, string memberName)
		{
			object v = unpacker.ReadScalar();
			return v == null ? null : Convert.ToInt32(v);
		}

		public static long? UnpackNullableInt64Value(Unpacker unpacker, Type objectType, string memberName)
		{
			object v = unpacker.ReadScalar();
			return v == null ? null : Convert.ToInt64(v);
		}

		public static uint? UnpackNullableUInt32Value(Unpacker unpacker, Type objectType, string memberName)
		{
			object v = unpacker.ReadScalar();
			return v == null ? null : Convert.ToUInt32(v);
		}
	}
}

namespace MsgPack.Serialization.Internal
{
	public class UnpackHelpers : MsgPack.Serialization.UnpackHelpers
	{
	}
}

namespace MsgPack.Serialization.GeneratedSerializers
{
	public class UnpackHelpers : MsgPack.Serialization.UnpackHelpers
	{
	}
}
