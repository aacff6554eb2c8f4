using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using NodeCanvas.Framework;
using ParadoxNotion.Serialization.FullSerializer;

namespace Example {
	// Writes graph tasks through the serializer a graph's owner calls and reads them back, as saving and
	// loading a graph would; the game's task types go through their direct converters.
	public static class GraphTasksDemo {
		// A condition for tasks that nest one (the game's own tasks are all actions).
		public class MinCountCondition : ConditionTask {
			public BBParameter<int> m_count;
		}

		// A task (or any serialized value) of the given type with every member set to a non-default value:
		// parameters alternate between a blackboard variable name and a value, lists hold three items,
		// task fields hold a filled concrete task.
		public static object BuildSample(Type type, int seed = 0) {
			if (type == typeof(string)) return "s" + seed;
			if (type.IsEnum) { Array values = Enum.GetValues(type); return values.GetValue(values.Length - 1); }
			if (type.IsPrimitive) return Convert.ChangeType(seed + 1.5, type);
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)) {
				IList list = (IList)Activator.CreateInstance(type);
				for (int i = 0; i < 3; i++) list.Add(BuildSample(type.GetGenericArguments()[0], seed + i));
				return list;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BBParameter<>)) {
				object parameter = Activator.CreateInstance(type);
				if (seed % 2 == 1) type.GetField("_name").SetValue(parameter, "var" + seed);
				else type.GetField("_value").SetValue(parameter, BuildSample(type.GetGenericArguments()[0], seed));
				return parameter;
			}
			if (type.IsAbstract) type = ConcreteTypes().First(t => type.IsAssignableFrom(t));
			object instance = Activator.CreateInstance(type);
			foreach (FieldInfo field in Fields(type)) {
				object value = field.FieldType == typeof(bool) ? !(bool)field.GetValue(instance) : BuildSample(field.FieldType, ++seed);
				field.SetValue(instance, value);
			}
			return instance;
		}

		public static void Run() {
			fsSerializer serializer = new fsSerializer();
			Type type = typeof(GetCardsByConditionTask);
			fsData data;
			fsResult result = serializer.TrySerialize(type, BuildSample(type), out data);
			string json = data.ToString();
			Console.WriteLine("Graph task " + type.Name + " -> " + json + " (" + (result.Succeeded ? "ok" : result.FormattedMessages) + ")");

			fsJsonParser.Parse(json, out data);
			object task = null;
			result = serializer.TryDeserialize(data, type, ref task);
			Console.WriteLine("  read back (" + (result.Succeeded ? "ok" : result.FormattedMessages) + "):");
			foreach (FieldInfo field in Fields(type)) Console.WriteLine("    " + field.Name + " = " + Describe(field.GetValue(task)));

			data.AsDictionary["m_num"] = new fsData("three");
			task = null;
			result = serializer.TryDeserialize(data, type, ref task);
			Console.WriteLine("  with m_num as text: " + result.FormattedMessages + "; m_cardType still " + Describe(((GetCardsByConditionTask)task).m_cardType));
		}

		static IEnumerable<FieldInfo> Fields(Type type) {
			return type.GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => !f.IsDefined(typeof(NonSerializedAttribute), false));
		}

		static IEnumerable<Type> ConcreteTypes() {
			return typeof(GraphTasksDemo).Assembly.GetTypes().Concat(typeof(SetScoreTask).Assembly.GetTypes())
				.Where(t => !t.IsAbstract && !t.ContainsGenericParameters).OrderBy(t => t.FullName);
		}

		static string Describe(object value) {
			if (value == null) return "null";
			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(BBParameter<>)) {
				string name = (string)type.GetField("_name").GetValue(value);
				return string.IsNullOrEmpty(name) ? Describe(type.GetField("_value").GetValue(value)) : "$" + name;
			}
			if (value is string || type.IsPrimitive || type.IsEnum) return value.ToString();
			if (value is IList) return "[" + string.Join(", ", ((IList)value).Cast<object>().Select(Describe)) + "]";
			return type.Name + "{" + string.Join(", ", Fields(type).Select(f => f.Name + "=" + Describe(f.GetValue(value)))) + "}";
		}
	}
}
