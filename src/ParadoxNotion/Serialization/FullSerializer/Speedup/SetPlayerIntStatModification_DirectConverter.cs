/*
 * Converts SetPlayerIntStatModification objects to and from a name-keyed dictionary of fsData for
 * FullSerializer. It follows the same path as the float variant: a static default instance is
 * paired with each member on write, the same keys are read back into a model on load, and
 * CreateInstance makes the empty object. The limit parameters are ints, while the modifier is
 * described as a float parameter, so a saved modifier holds a float value. All ten keys must match
 * between the version info and both methods, or saved values are not found again on load.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetPlayerIntStatModification_DirectConverter : fsDirectConverter<SetPlayerIntStatModification>, fsIAotConverter {
        /// <summary>
        /// Static, so one default object is shared by every instance of this converter and built
        /// only once.
        /// </summary>
        private static SetPlayerIntStatModification _defaultModel;
        /// <summary>
        /// Ten member descriptions whose JSON keys match the strings used below. The m_min and
        /// m_max storage types name int parameters, and m_modifier names a float one.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_useMin", JsonName = "m_useMin", StorageType = "NodeCanvas.Framework.BBParameter<bool>"},
                new fsAotVersionInfo.Member() {MemberName = "m_min", JsonName = "m_min", StorageType = "NodeCanvas.Framework.BBParameter<int>"},
                new fsAotVersionInfo.Member() {MemberName = "m_useMax", JsonName = "m_useMax", StorageType = "NodeCanvas.Framework.BBParameter<bool>"},
                new fsAotVersionInfo.Member() {MemberName = "m_max", JsonName = "m_max", StorageType = "NodeCanvas.Framework.BBParameter<int>"},
                new fsAotVersionInfo.Member() {MemberName = "m_operation", JsonName = "m_operation", StorageType = "ModifyNumberAgentTask<StatModification<int>>.Operation"},
                new fsAotVersionInfo.Member() {MemberName = "m_rounding", JsonName = "m_rounding", StorageType = "ModifyNumberAgentTask<StatModification<int>>.Rounding"},
                new fsAotVersionInfo.Member() {MemberName = "m_modifier", JsonName = "m_modifier", StorageType = "NodeCanvas.Framework.BBParameter<float>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Explicit interface implementation: callers reach the member list only through an
        /// fsIAotConverter reference.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// Lazy getter: it constructs the default on the first call and returns the cached object
        /// afterwards.
        /// </summary>
        private static SetPlayerIntStatModification defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetPlayerIntStatModification();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes the integer limits, the operation, the rounding and the float modifier, then the
        /// node and the task flags. The key strings form the persisted format.
        /// </summary>
        protected override fsResult DoSerialize(SetPlayerIntStatModification model, Dictionary<string, fsData> serialized) {
            // Running total; each member's result is added to it, and it is returned at the end.
            var result = fsResult.Success;


            // One lookup of the cached default, reused for all ten members.
            var defaultModel = SetPlayerIntStatModification_DirectConverter.defaultModel;

            // Each write passes the member's current value beside the same member of the default,
            // using the same null and false arguments for every key.
            result += SerializeMember(serialized, null, "m_useMin", model.m_useMin, defaultModel.m_useMin, false);
            result += SerializeMember(serialized, null, "m_min", model.m_min, defaultModel.m_min, false);
            result += SerializeMember(serialized, null, "m_useMax", model.m_useMax, defaultModel.m_useMax, false);
            result += SerializeMember(serialized, null, "m_max", model.m_max, defaultModel.m_max, false);
            result += SerializeMember(serialized, null, "m_operation", model.m_operation, defaultModel.m_operation, false);
            result += SerializeMember(serialized, null, "m_rounding", model.m_rounding, defaultModel.m_rounding, false);
            // The modifier is passed as whatever type the model declares; the version info lists
            // it as a float parameter.
            result += SerializeMember(serialized, null, "m_modifier", model.m_modifier, defaultModel.m_modifier, false);

            // The base task members follow the task-specific ones: node, active flag, agent
            // override.
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // Every key is attempted, so this result can hold several failures at once.
            return result;
        }

        /// <summary>
        /// Fills the passed model key by key. It mirrors DoSerialize, with one typed local per
        /// member.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetPlayerIntStatModification model) {
            var result = fsResult.Success;

            // The seed value is replaced, because an out argument must be assigned by
            // DeserializeMember. The assignment below then stores the loaded value on the model.
            var t1 = model.m_useMin;
            result += DeserializeMember(data, null, "m_useMin", out t1);
            model.m_useMin = t1;
            var t2 = model.m_min;
            result += DeserializeMember(data, null, "m_min", out t2);
            model.m_min = t2;
            var t3 = model.m_useMax;
            result += DeserializeMember(data, null, "m_useMax", out t3);
            model.m_useMax = t3;
            var t4 = model.m_max;
            result += DeserializeMember(data, null, "m_max", out t4);
            model.m_max = t4;

            // Operation and rounding are read with locals of their nested enum-like types, taken
            // from the model's own fields.
            var t5 = model.m_operation;
            result += DeserializeMember(data, null, "m_operation", out t5);
            model.m_operation = t5;
            var t6 = model.m_rounding;
            result += DeserializeMember(data, null, "m_rounding", out t6);
            model.m_rounding = t6;
            var t7 = model.m_modifier;
            result += DeserializeMember(data, null, "m_modifier", out t7);
            model.m_modifier = t7;

            // Node, active flag and agent override are restored last, each looked up by its own
            // key.
            var t10 = model._node;
            result += DeserializeMember(data, null, "_node", out t10);
            model._node = t10;
            var t11 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t11);
            model._isActive = t11;
            var t12 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t12);
            model.overrideAgent = t12;

            // The sum of all ten reads; a failure in one does not skip the others.
            return result;
        }

        /// <summary>
        /// Does not inspect the data or the storage type; it always returns a newly constructed
        /// task.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetPlayerIntStatModification();
        }
    }
}
