/*
 * Six converters, one per task type, move each task's fields to and from the dictionary of fsData
 * that the serializer hands them, with no reflection. Each class pairs fsDirectConverter<T> with
 * fsIAotConverter. The serializer calls CreateInstance to get a blank object through the public
 * parameterless constructor, and DoDeserialize then fills that object's fields from the
 * dictionary. DoSerialize does the reverse, writing an existing object's fields into the
 * dictionary. Every class keeps one lazily built default instance, whose field values are passed
 * as the comparison default for each member. Every class also keeps a version record listing its
 * members in the same order that both methods visit them.
 */
using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer.Internal;

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Handles FloatToIntTask, which has five members: two blackboard parameters of its own,
	/// followed by the three task-level members (_node, _isActive, overrideAgent) that every
	/// converter here ends with.
	/// </summary>
	public class FloatToIntTask_DirectConverter : fsDirectConverter<global::FloatToIntTask>
		, fsIAotConverter {

		/// <summary>
		/// This is an explicit interface implementation, so the member record can be reached only
		/// through an fsIAotConverter reference, not through the converter's public members.
		/// </summary>
		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		/// <summary>
		/// Backing field for the shared default instance; it stays null until DoSerialize first
		/// reads defaultModel.
		/// </summary>
		private static global::FloatToIntTask _defaultModel;
		/// <summary>
		/// Builds the default instance on first use and returns that same object on every later
		/// call. Every serialization of this type therefore compares against one set of freshly
		/// constructed values, and changing a field on that object would shift the defaults for all
		/// later calls.
		/// </summary>
		private static global::FloatToIntTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::FloatToIntTask();
				}

				return _defaultModel;
			}
		}

		/// <summary>
		/// Records the members this converter was built against, in the same order that DoSerialize
		/// and DoDeserialize use. Each JsonName equals its MemberName, so the dictionary keys are
		/// the field names unchanged. Storage types are kept as text, for example
		/// BBParameter&lt;float&gt; for m_source.
		/// </summary>
		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					MemberName = "m_source",
					JsonName = "m_source",
					StorageType = "NodeCanvas.Framework.BBParameter<float>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_target",
					JsonName = "m_target",
					StorageType = "NodeCanvas.Framework.BBParameter<int>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Writes the five members one after another into serialized, each under its own name. Each
		/// call's outcome is added into result, and no call is skipped, so a member that fails does
		/// not stop the later ones from being written.
		/// </summary>
		protected override fsResult DoSerialize(global::FloatToIntTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			// Reads the static property once into a local, so the five calls below share one
			// instance.
			var defaultModel = FloatToIntTask_DirectConverter.defaultModel;
			// Passing null as the override converter type leaves the choice of converter for this
			// member to the serializer. The last argument is the same member read from the default
			// instance.
			result += this.SerializeMember(serialized, null, "m_source", model.m_source, defaultModel.m_source);
			result += this.SerializeMember(serialized, null, "m_target", model.m_target, defaultModel.m_target);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		/// <summary>
		/// Fills an instance that already exists, normally the one CreateInstance returned, from
		/// data. Members are read in the same order they are written.
		/// </summary>
		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::FloatToIntTask model) {
			var result = fsResult.Success;
			// Each member is copied into a local, passed by ref, and copied back. A local can be
			// passed by ref even where the member itself could not be, such as a property. The
			// local starts with the model's current value, and whatever DeserializeMember leaves
			// in it ends up on the model.
			var _m_source = model.m_source;
			result += this.DeserializeMember(data, null, "m_source", ref _m_source);
			model.m_source = _m_source;
			var _m_target = model.m_target;
			result += this.DeserializeMember(data, null, "m_target", ref _m_target);
			model.m_target = _m_target;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			// Returns the combined outcome of all five reads.
			return result;
		}

		/// <summary>
		/// Ignores both data and storageType and always calls the public parameterless constructor,
		/// which matches IsConstructorPublic being true in the version record.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::FloatToIntTask();
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Same structure, for GamblersHoodTask. Its own two members, m_title and m_cancel, are stored
	/// as plain StringLink values rather than as blackboard parameters.
	/// </summary>
	public class GamblersHoodTask_DirectConverter : fsDirectConverter<global::GamblersHoodTask>
		, fsIAotConverter {

		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		private static global::GamblersHoodTask _defaultModel;
		/// <summary>
		/// Lazily created on the first serialization and then reused, so every DoSerialize for this
		/// type compares against the same object.
		/// </summary>
		private static global::GamblersHoodTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::GamblersHoodTask();
				}

				return _defaultModel;
			}
		}

		/// <summary>
		/// Holds five entries: m_title, m_cancel, then the three shared task members. A member
		/// added to the task is neither written nor read by this converter unless it is also added
		/// here and in both methods below.
		/// </summary>
		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					MemberName = "m_title",
					JsonName = "m_title",
					StorageType = "StringLink"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_cancel",
					JsonName = "m_cancel",
					StorageType = "StringLink"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Writes m_title and m_cancel first. The default instance supplies the comparison values
		/// for these StringLink members in the same way it does for blackboard parameters in the
		/// other converters.
		/// </summary>
		protected override fsResult DoSerialize(global::GamblersHoodTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			var defaultModel = GamblersHoodTask_DirectConverter.defaultModel;
			result += this.SerializeMember(serialized, null, "m_title", model.m_title, defaultModel.m_title);
			result += this.SerializeMember(serialized, null, "m_cancel", model.m_cancel, defaultModel.m_cancel);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::GamblersHoodTask model) {
			var result = fsResult.Success;
			// Uses the same copy-in, pass-by-ref, copy-back pattern as every member below; the
			// local begins as the current m_title.
			var _m_title = model.m_title;
			result += this.DeserializeMember(data, null, "m_title", ref _m_title);
			model.m_title = _m_title;
			var _m_cancel = model.m_cancel;
			result += this.DeserializeMember(data, null, "m_cancel", ref _m_cancel);
			model.m_cancel = _m_cancel;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			// If any of the five reads reports a failure, that failure is carried in the returned
			// result, while the members read before and after it are still assigned.
			return result;
		}

		/// <summary>
		/// Returns a new GamblersHoodTask whatever data and storageType are.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::GamblersHoodTask();
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Converter for GetActiveSpawnerCardsTask, which has a blackboard list of CardLink and a
	/// blackboard TeamType ahead of the shared members.
	/// </summary>
	public class GetActiveSpawnerCardsTask_DirectConverter : fsDirectConverter<global::GetActiveSpawnerCardsTask>
		, fsIAotConverter {

		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		private static global::GetActiveSpawnerCardsTask _defaultModel;
		/// <summary>
		/// Created on first access only; later serializations reuse it unchanged.
		/// </summary>
		private static global::GetActiveSpawnerCardsTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::GetActiveSpawnerCardsTask();
				}

				return _defaultModel;
			}
		}

		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					// The storage type spells out the nested generics as text,
					// BBParameter<List<CardLink>>, using the full System.Collections.Generic
					// namespace.
					MemberName = "m_bbCards",
					JsonName = "m_bbCards",
					StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_team",
					JsonName = "m_team",
					StorageType = "NodeCanvas.Framework.BBParameter<TeamType>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Writes m_bbCards, m_team and the three shared members, in the order listed in the
		/// version record.
		/// </summary>
		protected override fsResult DoSerialize(global::GetActiveSpawnerCardsTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			var defaultModel = GetActiveSpawnerCardsTask_DirectConverter.defaultModel;
			// For the card list, the comparison value is whatever the default instance's m_bbCards
			// field holds after construction.
			result += this.SerializeMember(serialized, null, "m_bbCards", model.m_bbCards, defaultModel.m_bbCards);
			result += this.SerializeMember(serialized, null, "m_team", model.m_team, defaultModel.m_team);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::GetActiveSpawnerCardsTask model) {
			var result = fsResult.Success;
			// DeserializeMember works on this local, and the line after the call stores the local
			// back into m_bbCards.
			var _m_bbCards = model.m_bbCards;
			result += this.DeserializeMember(data, null, "m_bbCards", ref _m_bbCards);
			model.m_bbCards = _m_bbCards;
			var _m_team = model.m_team;
			result += this.DeserializeMember(data, null, "m_team", ref _m_team);
			model.m_team = _m_team;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			// Returns the outcome of all five member reads, added together.
			return result;
		}

		/// <summary>
		/// The returned object is blank; its fields come only from the DoDeserialize call that
		/// follows.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::GetActiveSpawnerCardsTask();
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Converter for GetCardsByConditionTask, with nine members: six of its own and the three
	/// shared ones.
	/// </summary>
	public class GetCardsByConditionTask_DirectConverter : fsDirectConverter<global::GetCardsByConditionTask>
		, fsIAotConverter {

		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		private static global::GetCardsByConditionTask _defaultModel;
		private static global::GetCardsByConditionTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::GetCardsByConditionTask();
				}

				return _defaultModel;
			}
		}

		/// <summary>
		/// m_condition is the only entry here whose storage type is a ConditionTask instead of a
		/// blackboard parameter. The other five entries specific to this task all wrap their values
		/// in BBParameter.
		/// </summary>
		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					MemberName = "m_cardType",
					JsonName = "m_cardType",
					StorageType = "NodeCanvas.Framework.BBParameter<CardType>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_condition",
					JsonName = "m_condition",
					StorageType = "NodeCanvas.Framework.ConditionTask"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_includeFallback",
					JsonName = "m_includeFallback",
					StorageType = "NodeCanvas.Framework.BBParameter<bool>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_num",
					JsonName = "m_num",
					StorageType = "NodeCanvas.Framework.BBParameter<int>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_target",
					JsonName = "m_target",
					StorageType = "NodeCanvas.Framework.BBParameter<CardLink>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_targetList",
					JsonName = "m_targetList",
					StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Makes nine calls in a fixed order. If, for example, the m_num call fails, its outcome is
		/// added to result and the remaining five calls still run.
		/// </summary>
		protected override fsResult DoSerialize(global::GetCardsByConditionTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			var defaultModel = GetCardsByConditionTask_DirectConverter.defaultModel;
			result += this.SerializeMember(serialized, null, "m_cardType", model.m_cardType, defaultModel.m_cardType);
			// The nested condition is handed over as a single value, with the default instance's
			// m_condition as its comparison value.
			result += this.SerializeMember(serialized, null, "m_condition", model.m_condition, defaultModel.m_condition);
			result += this.SerializeMember(serialized, null, "m_includeFallback", model.m_includeFallback, defaultModel.m_includeFallback);
			result += this.SerializeMember(serialized, null, "m_num", model.m_num, defaultModel.m_num);
			result += this.SerializeMember(serialized, null, "m_target", model.m_target, defaultModel.m_target);
			result += this.SerializeMember(serialized, null, "m_targetList", model.m_targetList, defaultModel.m_targetList);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		/// <summary>
		/// Reads the nine members in the same order DoSerialize writes them, each through its own
		/// local.
		/// </summary>
		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::GetCardsByConditionTask model) {
			var result = fsResult.Success;
			var _m_cardType = model.m_cardType;
			result += this.DeserializeMember(data, null, "m_cardType", ref _m_cardType);
			model.m_cardType = _m_cardType;
			var _m_condition = model.m_condition;
			// After this call, model.m_condition is set to whatever the local then holds, which
			// may be a different object from the one read before the call.
			result += this.DeserializeMember(data, null, "m_condition", ref _m_condition);
			model.m_condition = _m_condition;
			var _m_includeFallback = model.m_includeFallback;
			result += this.DeserializeMember(data, null, "m_includeFallback", ref _m_includeFallback);
			model.m_includeFallback = _m_includeFallback;
			var _m_num = model.m_num;
			result += this.DeserializeMember(data, null, "m_num", ref _m_num);
			model.m_num = _m_num;
			var _m_target = model.m_target;
			result += this.DeserializeMember(data, null, "m_target", ref _m_target);
			model.m_target = _m_target;
			var _m_targetList = model.m_targetList;
			result += this.DeserializeMember(data, null, "m_targetList", ref _m_targetList);
			model.m_targetList = _m_targetList;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			return result;
		}

		/// <summary>
		/// Always returns a fresh GetCardsByConditionTask from the public constructor; the data
		/// argument plays no part.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::GetCardsByConditionTask();
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Converter for GetCardsByPrefabTask, the largest one here, with thirteen members: ten of its
	/// own and the three shared ones.
	/// </summary>
	public class GetCardsByPrefabTask_DirectConverter : fsDirectConverter<global::GetCardsByPrefabTask>
		, fsIAotConverter {

		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		private static global::GetCardsByPrefabTask _defaultModel;
		/// <summary>
		/// Same lazy pattern: the first DoSerialize creates the instance, and every later one
		/// reuses it.
		/// </summary>
		private static global::GetCardsByPrefabTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::GetCardsByPrefabTask();
				}

				return _defaultModel;
			}
		}

		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					// m_sourceType is the only member whose storage type is a type nested in the
					// task itself, GetCardsByPrefabTask.SourceType, and it is not wrapped in
					// BBParameter.
					MemberName = "m_sourceType",
					JsonName = "m_sourceType",
					StorageType = "GetCardsByPrefabTask.SourceType"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_cardPrefab",
					JsonName = "m_cardPrefab",
					StorageType = "NodeCanvas.Framework.BBParameter<CardLink>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_cardPrefabList",
					JsonName = "m_cardPrefabList",
					StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_random",
					JsonName = "m_random",
					StorageType = "NodeCanvas.Framework.BBParameter<bool>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_exhaustive",
					JsonName = "m_exhaustive",
					StorageType = "NodeCanvas.Framework.BBParameter<bool>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_createBackup",
					JsonName = "m_createBackup",
					StorageType = "NodeCanvas.Framework.BBParameter<bool>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_backupIsTransient",
					JsonName = "m_backupIsTransient",
					StorageType = "NodeCanvas.Framework.BBParameter<bool>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_num",
					JsonName = "m_num",
					StorageType = "NodeCanvas.Framework.BBParameter<int>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_target",
					JsonName = "m_target",
					StorageType = "NodeCanvas.Framework.BBParameter<CardLink>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_targetList",
					JsonName = "m_targetList",
					StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Makes thirteen writes, covering the source settings, the four boolean flags, m_num, both
		/// targets and the shared members. The default instance provides a comparison value for
		/// each one.
		/// </summary>
		protected override fsResult DoSerialize(global::GetCardsByPrefabTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			var defaultModel = GetCardsByPrefabTask_DirectConverter.defaultModel;
			// The nested source type goes through the same generic SerializeMember call as the
			// blackboard parameters.
			result += this.SerializeMember(serialized, null, "m_sourceType", model.m_sourceType, defaultModel.m_sourceType);
			result += this.SerializeMember(serialized, null, "m_cardPrefab", model.m_cardPrefab, defaultModel.m_cardPrefab);
			result += this.SerializeMember(serialized, null, "m_cardPrefabList", model.m_cardPrefabList, defaultModel.m_cardPrefabList);
			result += this.SerializeMember(serialized, null, "m_random", model.m_random, defaultModel.m_random);
			result += this.SerializeMember(serialized, null, "m_exhaustive", model.m_exhaustive, defaultModel.m_exhaustive);
			result += this.SerializeMember(serialized, null, "m_createBackup", model.m_createBackup, defaultModel.m_createBackup);
			result += this.SerializeMember(serialized, null, "m_backupIsTransient", model.m_backupIsTransient, defaultModel.m_backupIsTransient);
			result += this.SerializeMember(serialized, null, "m_num", model.m_num, defaultModel.m_num);
			result += this.SerializeMember(serialized, null, "m_target", model.m_target, defaultModel.m_target);
			result += this.SerializeMember(serialized, null, "m_targetList", model.m_targetList, defaultModel.m_targetList);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		/// <summary>
		/// Reads all thirteen members back in the write order. Each read assigns to its own member
		/// only, so no member is cleared because another member failed.
		/// </summary>
		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::GetCardsByPrefabTask model) {
			var result = fsResult.Success;
			// The local starts as the current source type and is written back after the ref call.
			var _m_sourceType = model.m_sourceType;
			result += this.DeserializeMember(data, null, "m_sourceType", ref _m_sourceType);
			model.m_sourceType = _m_sourceType;
			var _m_cardPrefab = model.m_cardPrefab;
			result += this.DeserializeMember(data, null, "m_cardPrefab", ref _m_cardPrefab);
			model.m_cardPrefab = _m_cardPrefab;
			var _m_cardPrefabList = model.m_cardPrefabList;
			result += this.DeserializeMember(data, null, "m_cardPrefabList", ref _m_cardPrefabList);
			model.m_cardPrefabList = _m_cardPrefabList;
			var _m_random = model.m_random;
			result += this.DeserializeMember(data, null, "m_random", ref _m_random);
			model.m_random = _m_random;
			var _m_exhaustive = model.m_exhaustive;
			result += this.DeserializeMember(data, null, "m_exhaustive", ref _m_exhaustive);
			model.m_exhaustive = _m_exhaustive;
			var _m_createBackup = model.m_createBackup;
			result += this.DeserializeMember(data, null, "m_createBackup", ref _m_createBackup);
			model.m_createBackup = _m_createBackup;
			var _m_backupIsTransient = model.m_backupIsTransient;
			result += this.DeserializeMember(data, null, "m_backupIsTransient", ref _m_backupIsTransient);
			model.m_backupIsTransient = _m_backupIsTransient;
			var _m_num = model.m_num;
			result += this.DeserializeMember(data, null, "m_num", ref _m_num);
			model.m_num = _m_num;
			var _m_target = model.m_target;
			result += this.DeserializeMember(data, null, "m_target", ref _m_target);
			model.m_target = _m_target;
			var _m_targetList = model.m_targetList;
			result += this.DeserializeMember(data, null, "m_targetList", ref _m_targetList);
			model.m_targetList = _m_targetList;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			// Returns the sum of all thirteen results, so one failure anywhere shows up in the
			// returned value.
			return result;
		}

		/// <summary>
		/// Ignores the incoming data and builds the object through the public parameterless
		/// constructor.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::GetCardsByPrefabTask();
		}
	}
}

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
	using global::ParadoxNotion.Serialization.FullSerializer.Internal.DirectConverters;

	/// <summary>
	/// Converter for GetCardStringsTask: m_stringLinks is a plain List&lt;StringLink&gt;, and
	/// m_target wraps the same list type in a blackboard parameter.
	/// </summary>
	public class GetCardStringsTask_DirectConverter : fsDirectConverter<global::GetCardStringsTask>
		, fsIAotConverter {

		fsAotVersionInfo fsIAotConverter.VersionInfo {
			get { return this._versionInfo; }
		}

		private static global::GetCardStringsTask _defaultModel;
		/// <summary>
		/// Reused across calls once built, so every serialization of this type compares against one
		/// instance.
		/// </summary>
		private static global::GetCardStringsTask defaultModel {
			get {
				if (_defaultModel == null) {
					_defaultModel = new global::GetCardStringsTask();
				}

				return _defaultModel;
			}
		}

		private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
			IsConstructorPublic = true,
			Members = new fsAotVersionInfo.Member[] {
				new fsAotVersionInfo.Member {
					// The two members share an element type, but only m_target goes through
					// BBParameter. Their storage-type strings record that difference.
					MemberName = "m_stringLinks",
					JsonName = "m_stringLinks",
					StorageType = "System.Collections.Generic.List<StringLink>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "m_target",
					JsonName = "m_target",
					StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<StringLink>>"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_node",
					JsonName = "_node",
					StorageType = "NodeCanvas.Framework.Node"
				},
				new fsAotVersionInfo.Member {
					MemberName = "_isActive",
					JsonName = "_isActive",
					StorageType = "bool"
				},
				new fsAotVersionInfo.Member {
					MemberName = "overrideAgent",
					JsonName = "overrideAgent",
					StorageType = "NodeCanvas.Framework.Task.TaskAgent"
				}
			}
		};

		/// <summary>
		/// Writes the raw list first and the blackboard-wrapped list second. The comparison value
		/// for the raw list is the default instance's own m_stringLinks.
		/// </summary>
		protected override fsResult DoSerialize(global::GetCardStringsTask model, Dictionary<string, fsData> serialized) {
			var result = fsResult.Success;
			var defaultModel = GetCardStringsTask_DirectConverter.defaultModel;
			result += this.SerializeMember(serialized, null, "m_stringLinks", model.m_stringLinks, defaultModel.m_stringLinks);
			result += this.SerializeMember(serialized, null, "m_target", model.m_target, defaultModel.m_target);
			result += this.SerializeMember(serialized, null, "_node", model._node, defaultModel._node);
			result += this.SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive);
			result += this.SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent);

			return result;
		}

		protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref global::GetCardStringsTask model) {
			var result = fsResult.Success;
			// The list reference is copied into a local and passed by ref, and whatever list the
			// call leaves in the local is assigned back to m_stringLinks.
			var _m_stringLinks = model.m_stringLinks;
			result += this.DeserializeMember(data, null, "m_stringLinks", ref _m_stringLinks);
			model.m_stringLinks = _m_stringLinks;
			var _m_target = model.m_target;
			result += this.DeserializeMember(data, null, "m_target", ref _m_target);
			model.m_target = _m_target;
			var _node = model._node;
			result += this.DeserializeMember(data, null, "_node", ref _node);
			model._node = _node;
			var __isActive = model._isActive;
			result += this.DeserializeMember(data, null, "_isActive", ref __isActive);
			model._isActive = __isActive;
			var _overrideAgent = model.overrideAgent;
			result += this.DeserializeMember(data, null, "overrideAgent", ref _overrideAgent);
			model.overrideAgent = _overrideAgent;

			// Returns the combined outcome of the five reads to the caller.
			return result;
		}

		/// <summary>
		/// Returns a new GetCardStringsTask, which DoDeserialize then fills.
		/// </summary>
		public override object CreateInstance(fsData data, Type storageType) {
			return new global::GetCardStringsTask();
		}
	}
}
