// Stands in for MsgPack-Cli's MessagePackSerializer<T> and MessagePackSerializer.Get<T>.
using System;
using System.IO;

namespace MsgPack.Serialization
{
	public abstract class MessagePackSerializer<T>
	{
		protected MessagePackSerializer(SerializationContext ownerContext)
		{
		}

		protected abstract void PackToCore(Packer packer, T objectTree);

		// Called with the unpacker standing on the object's map or array header.
		protected abstract T UnpackFromCore(Unpacker unpacker);

		public void PackTo(Packer packer, T objectTree)
		{
			if (objectTree == null)
			{
				packer.PackValue(null);
				return;
			}
			PackToCore(packer, objectTree);
		}

		// Called with the unpacker standing on the item just read; nil gives the default.
		public T UnpackFrom(Unpacker unpacker)
		{
			if (unpacker.IsNil)
			{
				return default(T);
			}
			return UnpackFromCore(unpacker);
		}

		public void Pack(Stream stream, T objectTree)
		{
			var packer = new Packer();
			PackTo(packer, objectTree);
			stream.Write(packer.m_buffer.WrittenSpan);
		}

		public T Unpack(Stream stream)
		{
			var mem = new MemoryStream();
			stream.CopyTo(mem);
			return new Unpacker(mem.GetBuffer().AsMemory(0, (int)mem.Length)).ReadItem(this);
		}
	}

	public static class MessagePackSerializer
	{
		public static MessagePackSerializer<T> Get<T>(SerializationContext context)
		{
			return context.GetSerializer<T>(null);
		}
	}
}
