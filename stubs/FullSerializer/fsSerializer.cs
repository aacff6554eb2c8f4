// Stands in for the graph framework's serializer: the entry point that turns values into fsData and back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using ParadoxNotion.Serialization.FullSerializer.Internal;
using ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

namespace ParadoxNotion.Serialization.FullSerializer
{
	// Uses the direct converter found for a type; otherwise writes bool, numbers, strings, enums (by name),
	// lists, and objects by their public fields. A value whose runtime type differs from the declared one
	// carries that type under "$type".
	public class fsSerializer
	{
		public const string TypeKey = "$type";

		private readonly Dictionary<Type, fsBaseConverter> _converters = new Dictionary<Type, fsBaseConverter>();

		public fsResult TrySerialize(Type storageType, object instance, out fsData data)
		{
			return TrySerialize(storageType, null, instance, out data);
		}

		public fsResult TryDeserialize(fsData data, Type storageType, ref object result)
		{
			return TryDeserialize(data, storageType, null, ref result);
		}

		public fsResult TrySerialize(Type storageType, Type overrideConverterType, object instance, out fsData data)
		{
			if (instance == null)
			{
				data = fsData.Null;
				return fsResult.Success;
			}
			Type type = instance.GetType();
			fsBaseConverter converter = GetConverter(type, overrideConverterType);
			if (converter != null)
			{
				fsResult result = converter.TrySerialize(instance, out data, type);
				// When the converter's output is not a dictionary, the runtime type is not written
				// and is lost. FullSerializer instead wraps such output in a dictionary under
				// "$content" so that "$type" can sit beside it.
				if (type != storageType && data.IsDictionary) data.AsDictionary[TypeKey] = new fsData(type.FullName);
				return result;
			}
			if (instance is bool) data = new fsData((bool)instance);
			else if (instance is string) data = new fsData((string)instance);
			else if (type.IsEnum) data = new fsData(instance.ToString());
			else if (type.IsPrimitive || instance is decimal) data = new fsData(Convert.ToDouble(instance));
			else if (instance is IList) return SerializeList((IList)instance, out data);
			else return SerializeFields(instance, type != storageType, out data);
			return fsResult.Success;
		}

		public fsResult TryDeserialize(fsData data, Type storageType, Type overrideConverterType, ref object result)
		{
			if (data.IsNull)
			{
				if (storageType.IsValueType) return fsResult.Fail("expected " + Describe(storageType) + ", got null");
				result = null;
				return fsResult.Success;
			}
			Type type = storageType;
			fsData typeName;
			if (data.IsDictionary && data.AsDictionary.TryGetValue(TypeKey, out typeName) && typeName.IsString)
			{
				type = fsTypeCache.GetType(typeName.AsString);
				if (type == null || !storageType.IsAssignableFrom(type)) return fsResult.Fail("unknown type " + typeName.AsString);
			}
			fsBaseConverter converter = GetConverter(type, overrideConverterType);
			if (converter != null)
			{
				if (!data.IsDictionary) return Mismatch(type, data);
				if (result == null || result.GetType() != type) result = converter.CreateInstance(data, type);
				return converter.TryDeserialize(data, ref result, type);
			}
			try
			{
				if (type == typeof(bool))
				{
					if (!data.IsBool) return Mismatch(type, data);
					result = data.AsBool;
				}
				else if (type == typeof(string))
				{
					if (!data.IsString) return Mismatch(type, data);
					result = data.AsString;
				}
				else if (type.IsEnum)
				{
					object value;
					if (!data.IsString || !Enum.TryParse(type, data.AsString, out value)) return Mismatch(type, data);
					result = value;
				}
				else if (type.IsPrimitive || type == typeof(decimal))
				{
					if (!data.IsDouble) return Mismatch(type, data);
					result = Convert.ChangeType(data.AsDouble, type);
				}
				else if (typeof(IList).IsAssignableFrom(type))
				{
					if (!data.IsList) return Mismatch(type, data);
					return DeserializeList(data.AsList, type, ref result);
				}
				else
				{
					if (!data.IsDictionary) return Mismatch(type, data);
					return DeserializeFields(data.AsDictionary, type, ref result);
				}
			}
			catch (OverflowException)
			{
				return Mismatch(type, data);
			}
			return fsResult.Success;
		}

		private fsBaseConverter GetConverter(Type type, Type overrideConverterType)
		{
			Type converterType = overrideConverterType ?? fsDirectConverterIndex.Find(type);
			if (converterType == null) return null;
			fsBaseConverter converter;
			if (!_converters.TryGetValue(converterType, out converter))
			{
				converter = (fsBaseConverter)Activator.CreateInstance(converterType);
				converter.Serializer = this;
				_converters[converterType] = converter;
			}
			return converter;
		}

		private fsResult SerializeList(IList list, out fsData data)
		{
			fsResult result = fsResult.Success;
			Type elementType = ElementType(list.GetType());
			var items = new List<fsData>();
			for (int i = 0; i < list.Count; i++)
			{
				fsData item;
				result += TrySerialize(elementType, null, list[i], out item).AddPrefix("[" + i + "]");
				items.Add(item);
			}
			data = new fsData(items);
			return result;
		}

		private fsResult DeserializeList(List<fsData> items, Type type, ref object result)
		{
			fsResult outcome = fsResult.Success;
			Type elementType = ElementType(type);
			IList list = type.IsArray ? Array.CreateInstance(elementType, items.Count) : (IList)Activator.CreateInstance(type);
			for (int i = 0; i < items.Count; i++)
			{
				object item = elementType.IsValueType ? Activator.CreateInstance(elementType) : null;
				outcome += TryDeserialize(items[i], elementType, null, ref item).AddPrefix("[" + i + "]");
				if (type.IsArray) list[i] = item;
				else list.Add(item);
			}
			result = list;
			return outcome;
		}

		private static Type ElementType(Type listType)
		{
			if (listType.IsArray) return listType.GetElementType();
			return listType.IsGenericType ? listType.GetGenericArguments()[0] : typeof(object);
		}

		private fsResult SerializeFields(object instance, bool writeType, out fsData data)
		{
			fsResult result = fsResult.Success;
			var dict = new Dictionary<string, fsData>();
			if (writeType) dict[TypeKey] = new fsData(instance.GetType().FullName);
			foreach (FieldInfo field in SerializedFields(instance.GetType()))
			{
				fsData member;
				result += TrySerialize(field.FieldType, null, field.GetValue(instance), out member).AddPrefix(field.Name);
				dict[field.Name] = member;
			}
			data = new fsData(dict);
			return result;
		}

		private fsResult DeserializeFields(Dictionary<string, fsData> dict, Type type, ref object instance)
		{
			fsResult result = fsResult.Success;
			if (instance == null || instance.GetType() != type) instance = Activator.CreateInstance(type, true);
			foreach (FieldInfo field in SerializedFields(type))
			{
				fsData member;
				if (!dict.TryGetValue(field.Name, out member)) continue;
				object value = field.GetValue(instance);
				result += TryDeserialize(member, field.FieldType, null, ref value).AddPrefix(field.Name);
				field.SetValue(instance, value);
			}
			return result;
		}

		/// <summary>
		/// Only public, writable instance fields are read here. FullSerializer also serializes
		/// non-public fields marked SerializeField, which this stub leaves out.
		/// </summary>
		private static IEnumerable<FieldInfo> SerializedFields(Type type)
		{
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (!field.IsDefined(typeof(NonSerializedAttribute), false) && !field.IsInitOnly) yield return field;
			}
		}

		private static fsResult Mismatch(Type type, fsData data)
		{
			return fsResult.Fail("expected " + Describe(type) + ", got " + data.Type + " " + data);
		}

		private static string Describe(Type type)
		{
			int tick = type.Name.IndexOf('`');
			return tick < 0 ? type.Name : type.Name.Substring(0, tick) + "<" + string.Join(",", Array.ConvertAll(type.GetGenericArguments(), Describe)) + ">";
		}
	}
}
