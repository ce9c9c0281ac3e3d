// Stands in for MsgPack-Cli's SerializationContext and its SerializerRepository.
using System;
using System.Collections.Generic;

namespace MsgPack.Serialization
{
	public class SerializationContext
	{
		public SerializerRepository Serializers { get; } = new SerializerRepository();

		// The registered override; else a built-in one for scalars, nullables, arrays and dictionaries;
		// else one that takes the override registered later or, failing that, is built from the type.
		public MessagePackSerializer<T> GetSerializer<T>(PolymorphismSchema schema)
		{
			Type t = typeof(T);
			object found;
			if (Serializers.m_overrides.TryGetValue(t, out found))
			{
				return (MessagePackSerializer<T>)found;
			}
			if (t.IsArray)
			{
				return (MessagePackSerializer<T>)Activator.CreateInstance(typeof(ArraySerializer<>).MakeGenericType(t.GetElementType()), this);
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				return (MessagePackSerializer<T>)Activator.CreateInstance(typeof(DictionarySerializer<,>).MakeGenericType(t.GetGenericArguments()), this);
			}
			if (t.IsPrimitive || t == typeof(string) || Nullable.GetUnderlyingType(t) != null)
			{
				return new ScalarSerializer<T>(this);
			}
			return new ObjectSerializer<T>(this);
		}
	}

	public class SerializerRepository
	{
		internal readonly Dictionary<Type, object> m_overrides = new Dictionary<Type, object>();

		public void RegisterOverride<T>(MessagePackSerializer<T> serializer)
		{
			m_overrides[typeof(T)] = serializer;
		}
	}
}
