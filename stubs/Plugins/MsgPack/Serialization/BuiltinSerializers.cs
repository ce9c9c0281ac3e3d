// Stands in for MsgPack-Cli's built-in serializers: scalars, nullables, arrays, dictionaries, and the ones it builds at run time for other types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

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

	// For a type with no override: the one registered by the time it is used, else one built from the
	// type's public members, as MsgPack-Cli builds one at run time: a map keyed by member name in
	// alphabetical order; unpacked from a map or array, unknown keys skipped, nil leaving the default.
	internal sealed class ObjectSerializer<T> : MessagePackSerializer<T>
	{
		private readonly SerializationContext m_context;
		private MessagePackSerializer<T> m_target;
		private IMember[] m_members;

		public ObjectSerializer(SerializationContext context) : base(context)
		{
			m_context = context;
		}

		private bool HasTarget
		{
			get
			{
				object found;
				if (m_target == null && m_context.Serializers.m_overrides.TryGetValue(typeof(T), out found))
				{
					m_target = (MessagePackSerializer<T>)found;
				}
				if (m_target == null && m_members == null)
				{
					var members = new List<IMember>();
					foreach (MemberInfo m in typeof(T).GetMembers(BindingFlags.Public | BindingFlags.Instance))
					{
						var p = m as PropertyInfo;
						Type type = p != null ? (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 ? p.PropertyType : null) : (m as FieldInfo)?.FieldType;
						if (type != null)
						{
							members.Add((IMember)Activator.CreateInstance(typeof(Member<>).MakeGenericType(type), m, m_context));
						}
					}
					members.Sort((a, b) => string.Compare(a.Name.Replace('_', ' '), b.Name.Replace('_', ' '), StringComparison.Ordinal));
					m_members = members.ToArray();
				}
				return m_target != null;
			}
		}

		protected override void PackToCore(Packer packer, T objectTree)
		{
			if (HasTarget)
			{
				m_target.PackTo(packer, objectTree);
				return;
			}
			packer.PackMapHeader(m_members.Length);
			foreach (IMember m in m_members)
			{
				packer.PackValue(m.Name);
				m.Pack(packer, objectTree);
			}
		}

		protected override T UnpackFromCore(Unpacker unpacker)
		{
			if (HasTarget)
			{
				return m_target.UnpackFrom(unpacker);
			}
			object result = Activator.CreateInstance<T>();
			bool isArray = unpacker.IsArrayHeader;
			int count = UnpackHelpers.GetItemsCount(unpacker);
			for (int i = 0; i < count && (!isArray || i < m_members.Length); i++)
			{
				string name = isArray ? m_members[i].Name : UnpackHelpers.UnpackStringValue(unpacker, typeof(T), "MemberName");
				if (name == null)
				{
					throw SerializationExceptions.NewNullIsProhibited("MemberName");
				}
				IMember member = Array.Find(m_members, m => m.Name == name);
				if (member != null)
				{
					member.Unpack(unpacker, result);
				}
				else
				{
					unpacker.Skip();
				}
			}
			return (T)result;
		}
	}

	internal interface IMember
	{
		string Name { get; }
		void Pack(Packer packer, object owner);
		void Unpack(Unpacker unpacker, object owner);
	}

	internal sealed class Member<M> : IMember
	{
		private readonly MemberInfo m_member;
		private readonly MessagePackSerializer<M> m_serializer;

		public Member(MemberInfo member, SerializationContext context)
		{
			m_member = member;
			m_serializer = context.GetSerializer<M>(null);
		}

		public string Name { get { return m_member.Name; } }

		public void Pack(Packer packer, object owner)
		{
			var p = m_member as PropertyInfo;
			m_serializer.PackTo(packer, (M)(p != null ? p.GetValue(owner) : ((FieldInfo)m_member).GetValue(owner)));
		}

		public void Unpack(Unpacker unpacker, object owner)
		{
			M value = unpacker.ReadItem(m_serializer);
			if (unpacker.IsNil)
			{
				return;
			}
			var p = m_member as PropertyInfo;
			if (p != null)
			{
				p.SetValue(owner, value);
			}
			else
			{
				((FieldInfo)m_member).SetValue(owner, value);
			}
		}
	}
}
