using System;
using System.Collections.Generic;
using System.Linq;
using Example;
using ParadoxNotion.Serialization.FullSerializer;
using Xunit;

namespace Tests {
	public class GraphTaskConverterTests {
		public static IEnumerable<object[]> Converters() {
			return typeof(SetScoreTask).Assembly.GetTypes()
				.Where(t => typeof(fsDirectConverter).IsAssignableFrom(t) && !t.IsAbstract)
				.Select(t => new object[] { t.FullName });
		}

		[Fact]
		public void EveryShippedConverterIsCovered() {
			Assert.Equal(26, Converters().Count());
		}

		// A task with every member non-default goes out through its converter with exactly the keys
		// its version info lists, comes back from the JSON text with the same values, and a member of the
		// wrong kind (an enum member where the task has one) fails by name while the other members still load.
		[Theory]
		[MemberData(nameof(Converters))]
		public void TaskRoundTripsThroughItsConverter(string converterName) {
			var converter = (fsDirectConverter)Activator.CreateInstance(typeof(SetScoreTask).Assembly.GetType(converterName));
			Type model = converter.ModelType;
			var serializer = new fsSerializer();
			fsData data, plain;
			Assert.True(serializer.TrySerialize(model, GraphTasksDemo.BuildSample(model), out data).Succeeded);
			serializer.TrySerialize(model, Activator.CreateInstance(model), out plain);
			string[] keys = ((fsIAotConverter)converter).VersionInfo.Members.Select(m => m.JsonName).ToArray();
			Assert.Equal(keys.OrderBy(k => k), data.AsDictionary.Keys.OrderBy(k => k));
			foreach (string key in keys) {
				Type type = model.GetField(key).FieldType;
				if (!type.IsEnum || Enum.GetValues(type).Length > 1) Assert.NotEqual(plain.AsDictionary[key].ToString(), data.AsDictionary[key].ToString());
			}

			string json = data.ToString();
			Assert.True(fsJsonParser.Parse(json, out data).Succeeded);
			object task = null;
			fsResult result = serializer.TryDeserialize(data, model, ref task);
			Assert.True(result.Succeeded, result.FormattedMessages);
			Assert.Equal(json, Write(serializer, model, task).ToString());

			string broken = keys.FirstOrDefault(k => model.GetField(k).FieldType.IsEnum) ?? keys[0];
			data.AsDictionary[broken] = data.AsDictionary[broken].IsList ? new fsData(true) : fsData.CreateList();
			task = null;
			result = serializer.TryDeserialize(data, model, ref task);
			Assert.True(result.Failed);
			Assert.StartsWith(broken + ": expected ", result.FormattedMessages);
			fsData loaded = Write(serializer, model, task);
			foreach (string key in keys.Where(k => k != broken)) Assert.Equal(data.AsDictionary[key].ToString(), loaded.AsDictionary[key].ToString());
		}

		static fsData Write(fsSerializer serializer, Type model, object task) {
			fsData data;
			Assert.True(serializer.TrySerialize(model, task, out data).Succeeded);
			return data;
		}
	}
}
