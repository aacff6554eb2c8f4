// Stands in for the graph framework's serializer: converter bases and the version info of generated converters.
using System;
using System.Collections.Generic;

namespace ParadoxNotion.Serialization.FullSerializer
{
	// The member layout a generated converter was written for.
	public struct fsAotVersionInfo
	{
		public struct Member
		{
			public string MemberName;
			public string JsonName;
			public string StorageType;
		}

		public bool IsConstructorPublic;
		public Member[] Members;
	}

	public interface fsIAotConverter
	{
		fsAotVersionInfo VersionInfo { get; }
	}

	public abstract class fsBaseConverter
	{
		public fsSerializer Serializer;

		public virtual object CreateInstance(fsData data, Type storageType)
		{
			return Activator.CreateInstance(storageType, true);
		}

		public abstract fsResult TrySerialize(object instance, out fsData serialized, Type storageType);

		public abstract fsResult TryDeserialize(fsData data, ref object instance, Type storageType);

		// Reads member `name` from scratch: a missing key gives default(T), a failure names the member.
		protected fsResult DeserializeMember<T>(Dictionary<string, fsData> data, Type overrideConverterType, string name, out T value)
		{
			value = default(T);
			return ReadMember(data, overrideConverterType, name, ref value);
		}

		internal fsResult ReadMember<T>(Dictionary<string, fsData> data, Type overrideConverterType, string name, ref T value)
		{
			fsData memberData;
			if (!data.TryGetValue(name, out memberData)) return fsResult.Success;
			object boxed = value;
			fsResult result = Serializer.TryDeserialize(memberData, typeof(T), overrideConverterType, ref boxed);
			if (boxed is T || boxed == null && default(T) == null) value = (T)boxed;
			return result.AddPrefix(name);
		}
	}

	public abstract class fsDirectConverter : fsBaseConverter
	{
		public abstract Type ModelType { get; }

		// Writes member `name`; with skipDefault it is left out while it equals the default instance's value.
		protected fsResult SerializeMember<T>(Dictionary<string, fsData> data, Type overrideConverterType, string name, T value, T defaultValue, bool skipDefault = false)
		{
			if (skipDefault && EqualityComparer<T>.Default.Equals(value, defaultValue)) return fsResult.Success;
			fsData memberData;
			fsResult result = Serializer.TrySerialize(typeof(T), overrideConverterType, value, out memberData);
			data[name] = memberData;
			return result.AddPrefix(name);
		}

		// Reads member `name` over its current value: a missing key or a failed read keeps that value.
		protected fsResult DeserializeMember<T>(Dictionary<string, fsData> data, Type overrideConverterType, string name, ref T value)
		{
			return ReadMember(data, overrideConverterType, name, ref value);
		}
	}

	// Converts one model type by hand-written member lists instead of reflection.
	public abstract class fsDirectConverter<TModel> : fsDirectConverter
	{
		public override Type ModelType { get { return typeof(TModel); } }

		public sealed override fsResult TrySerialize(object instance, out fsData serialized, Type storageType)
		{
			var data = new Dictionary<string, fsData>();
			fsResult result = DoSerialize((TModel)instance, data);
			serialized = new fsData(data);
			return result;
		}

		public sealed override fsResult TryDeserialize(fsData data, ref object instance, Type storageType)
		{
			var model = (TModel)instance;
			fsResult result = DoDeserialize(data.AsDictionary, ref model);
			instance = model;
			return result;
		}

		protected abstract fsResult DoSerialize(TModel model, Dictionary<string, fsData> serialized);

		protected abstract fsResult DoDeserialize(Dictionary<string, fsData> data, ref TModel model);
	}
}
