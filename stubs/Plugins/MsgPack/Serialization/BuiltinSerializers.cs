// Stands in for MsgPack-Cli's built-in serializers: scalars, nullables, arrays, dictionaries, and a late lookup of overrides.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace MsgPack.Serialization
{
	internal sealed class ScalarSerializer<T> : MessagePackSerializer<T>
	{
		public ScalarSerializer(SerializationContext context) : base(context)
		{
		}

		protected override void PackToCore(Packer packer, T objectTree)
		{
			packer.PackValue(objectTree);
		}

		protected override T UnpackFromCore(Unpacker unpacker)
		{
			return (T)Convert.ChangeType(unpacker.LastReadData, Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T), CultureInfo.InvariantCulture);
		}
	}

	internal sealed class ArraySerializer<E> : MessagePackSerializer<E[]>
	{
		private readonly MessagePackSerializer<E> m_item;

		public ArraySerializer(SerializationContext context) : base(context)
		{
			m_item = context.GetSerializer<E>(null);
		}

		protected override void PackToCore(Packer packer, E[] objectTree)
		{
			packer.PackArrayHeader(objectTree.Length);
			foreach (E e in objectTree)
			{
				m_item.PackTo(packer, e);
			}
		}

		protected override E[] UnpackFromCore(Unpacker unpacker)
		{
			var result = new E[UnpackHelpers.GetItemsCount(unpacker)];
			for (int i = 0; i < result.Length; i++)
			{
				result[i] = unpacker.ReadItem(m_item);
			}
			return result;
		}
	}

	internal sealed class DictionarySerializer<K, V> : MessagePackSerializer<Dictionary<K, V>>
	{
		private readonly MessagePackSerializer<K> m_key;
		private readonly MessagePackSerializer<V> m_value;

		public DictionarySerializer(SerializationContext context) : base(context)
		{
			m_key = context.GetSerializer<K>(null);
			m_value = context.GetSerializer<V>(null);
		}

		protected override void PackToCore(Packer packer, Dictionary<K, V> objectTree)
		{
			packer.PackMapHeader(objectTree.Count);
			foreach (var pair in objectTree)
			{
				m_key.PackTo(packer, pair.Key);
				m_value.PackTo(packer, pair.Value);
			}
		}

		protected override Dictionary<K, V> UnpackFromCore(Unpacker unpacker)
		{
			int count = UnpackHelpers.GetItemsCount(unpacker);
			var result = new Dictionary<K, V>(count);
			for (int i = 0; i < count; i++)
			{
				K key = unpacker.ReadItem(m_key);
				result[key] = unpacker.ReadItem(m_value);
			}
			return result;
		}
	}

	// For a type with no override yet: takes the one registered by the time it is used.
	internal sealed class LateSerializer<T> : MessagePackSerializer<T>
	{
		private readonly SerializationContext m_context;
		private MessagePackSerializer<T> m_target;

		public LateSerializer(SerializationContext context) : base(context)
		{
			m_context = context;
		}

		private MessagePackSerializer<T> Target
		{
			get
			{
				object found;
				if (m_target == null && m_context.Serializers.m_overrides.TryGetValue(typeof(T), out found))
				{
					m_target = (MessagePackSerializer<T>)found;
				}
				if (m_target == null)
				{
					throw new System.Runtime.Serialization.SerializationException("No serializer is registered for " + typeof(T).FullName + ".");
				}
				return m_target;
			}
		}

		protected override void PackToCore(Packer packer, T objectTree)
		{
			Target.PackTo(packer, objectTree);
		}

		protected override T UnpackFromCore(Unpacker unpacker)
		{
			return Target.UnpackFrom(unpacker);
		}
	}
}
