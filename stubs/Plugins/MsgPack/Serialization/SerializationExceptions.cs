// Stands in for MsgPack-Cli's SerializationExceptions.
using System;
using System.Runtime.Serialization;

namespace MsgPack.Serialization
{
	public static class SerializationExceptions
	{
		public static Exception NewMissingItem(int index)
		{
			return new SerializationException("Item " + index + " is missing.");
		}

		public static Exception NewNullIsProhibited(string memberName)
		{
			return new SerializationException(memberName + " may not be nil.");
		}
	}
}
