// Stands in for MsgPack-Cli's MsgPack.Unpacker: reads real msgpack through the MessagePack package's MessagePackReader.
using System;
using MessagePack;

namespace MsgPack
{
	// Reads one item at a time. After Read() a scalar is fully read (its value in LastReadData); a map or
	// array leaves only its header read (IsMapHeader/IsArrayHeader, ItemsCount) and the next Read() gives
	// its first item.
	public class Unpacker : IDisposable
	{
		private readonly ReadOnlyMemory<byte> m_data;
		private int m_pos;

		internal bool IsNil { get; private set; }
		internal object LastReadData { get; private set; }
		internal int ItemsCount { get; private set; }
		public bool IsArrayHeader { get; private set; }
		public bool IsMapHeader { get; private set; }

		internal Unpacker(ReadOnlyMemory<byte> data)
		{
			m_data = data;
		}

		public bool Read()
		{
			if (m_pos >= m_data.Length)
			{
				return false;
			}
			var r = new MessagePackReader(m_data.Slice(m_pos));
			IsArrayHeader = IsMapHeader = IsNil = false;
			LastReadData = null;
			ItemsCount = 0;
			switch (r.NextMessagePackType)
			{
				case MessagePackType.Map: IsMapHeader = true; ItemsCount = r.ReadMapHeader(); break;
				case MessagePackType.Array: IsArrayHeader = true; ItemsCount = r.ReadArrayHeader(); break;
				case MessagePackType.Nil: IsNil = true; r.ReadNil(); break;
				case MessagePackType.Boolean: LastReadData = r.ReadBoolean(); break;
				case MessagePackType.Float: LastReadData = r.ReadDouble(); break;
				case MessagePackType.String: LastReadData = r.ReadString(); break;
				case MessagePackType.Integer:
					if (r.NextCode == MessagePackCode.UInt64) LastReadData = r.ReadUInt64();
					else LastReadData = r.ReadInt64();
					break;
				default: r.Skip(); break;
			}
			m_pos += (int)r.Consumed;
			return true;
		}

		// On a map or array header: an unpacker over that collection alone, standing on its header;
		// this one moves past the whole collection.
		public Unpacker ReadSubtree()
		{
			if (!IsArrayHeader && !IsMapHeader)
			{
				throw new InvalidOperationException("ReadSubtree needs a map or array header.");
			}
			var r = new MessagePackReader(m_data.Slice(m_pos));
			for (int i = IsMapHeader ? ItemsCount * 2 : ItemsCount; i > 0; i--)
			{
				r.Skip();
			}
			var sub = new Unpacker(m_data.Slice(m_pos, (int)r.Consumed));
			sub.IsArrayHeader = IsArrayHeader;
			sub.IsMapHeader = IsMapHeader;
			sub.ItemsCount = ItemsCount;
			m_pos += (int)r.Consumed;
			return sub;
		}

		// Skips the next item whole, nested content included.
		public void Skip()
		{
			var r = new MessagePackReader(m_data.Slice(m_pos));
			r.Skip();
			m_pos += (int)r.Consumed;
		}

		public void Dispose()
		{
		}

		// Reads the next item, which must be a scalar or nil.
		internal object ReadScalar()
		{
			if (!Read())
			{
				throw new System.Runtime.Serialization.SerializationException("No more items.");
			}
			if (IsArrayHeader || IsMapHeader)
			{
				throw new System.Runtime.Serialization.SerializationException("A scalar was expected, not a collection.");
			}
			return LastReadData;
		}

		// Reads the next item with the given serializer, a collection through a subtree.
		internal T ReadItem<T>(Serialization.MessagePackSerializer<T> serializer)
		{
			if (!Read())
			{
				throw new System.Runtime.Serialization.SerializationException("No more items.");
			}
			if (!IsArrayHeader && !IsMapHeader)
			{
				return serializer.UnpackFrom(this);
			}
			using (Unpacker sub = ReadSubtree())
			{
				return serializer.UnpackFrom(sub);
			}
		}
	}
}
