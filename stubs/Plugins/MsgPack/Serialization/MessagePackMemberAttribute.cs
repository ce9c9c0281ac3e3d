// Stands in for MsgPack-Cli's MessagePackMemberAttribute.
using System;

namespace MsgPack.Serialization
{
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class MessagePackMemberAttribute : Attribute
	{
		/// <summary>
		/// The id is dropped here; MsgPack-Cli keeps it as the attribute's Id.
		/// </summary>
		public MessagePackMemberAttribute(int id)
		{
		}
	}
}
