// Stands in for the graph framework's serializer internals: type lookup by name and the index of direct converters.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace ParadoxNotion.Serialization.FullSerializer.Internal
{
	public static class fsTypeCache
	{
		// Finds a type by full name in any loaded assembly.
		public static Type GetType(string name)
		{
			Type type = Type.GetType(name);
			if (type != null) return type;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(name);
				if (type != null) return type;
			}
			return null;
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters
{
	// Every concrete direct converter with a parameterless constructor in the loaded assemblies, by model type.
	public static class fsDirectConverterIndex
	{
		private static readonly Dictionary<Type, Type> s_converters = new Dictionary<Type, Type>();
		private static readonly HashSet<Assembly> s_scanned = new HashSet<Assembly>();

		public static Type Find(Type modelType)
		{
			lock (s_converters)
			{
				foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
				{
					if (s_scanned.Add(assembly) && CanHoldConverters(assembly)) Scan(assembly);
				}
				Type converterType;
				return s_converters.TryGetValue(modelType, out converterType) ? converterType : null;
			}
		}

		// Only this assembly and those referencing it can hold direct converters.
		private static bool CanHoldConverters(Assembly assembly)
		{
			AssemblyName own = typeof(fsDirectConverter).Assembly.GetName();
			if (assembly.GetName().Name == own.Name) return true;
			foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
			{
				if (reference.Name == own.Name) return true;
			}
			return false;
		}

		private static void Scan(Assembly assembly)
		{
			Type[] types;
			try { types = assembly.GetTypes(); }
			catch (ReflectionTypeLoadException e) { types = e.Types; }
			foreach (Type type in types)
			{
				if (type == null || type.IsAbstract || type.IsGenericTypeDefinition || type.GetConstructor(Type.EmptyTypes) == null) continue;
				for (Type t = type.BaseType; t != null; t = t.BaseType)
				{
					if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(fsDirectConverter<>))
					{
						s_converters[t.GetGenericArguments()[0]] = type;
						break;
					}
				}
			}
		}
	}
}
