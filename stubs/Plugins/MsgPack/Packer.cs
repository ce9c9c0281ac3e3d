// Stands in for MsgPack-Cli's MsgPack.Packer: writes real msgpack through the MessagePack package's MessagePackWriter.
using System;
using System.Buffers;
using MessagePack;

namespace MsgPack
{
	public class Packer
	{
		internal readonly ArrayBufferWriter<byte> m_buffer = new ArrayBufferWriter<byte>();

		public void PackMapHeader(int count)
		{
			var w = new MessagePackWriter(m_buffer);
			w.WriteMapHeader(count);
			w.Flush();
		}

		internal void PackArrayHeader(int count)
		{
			var w = new MessagePackWriter(m_buffer);
			w.WriteArrayHeader(count);
			w.Flush();
		}

		// One scalar: nil, integer or string.
		internal void PackValue(object value)
		{
			var w = new MessagePackWriter(m_buffer);
			switch (value)
			{
				case null: w.WriteNil(); break;
				case string s: w.Write(s); break;
				case ulong u: w.Write(u); break;
				case IConvertible c: w.Write(c.ToInt64(null)); break;
				default: throw new NotSupportedException(value.GetType().FullName);
			}
			w.Flush();
		}
	}
}
