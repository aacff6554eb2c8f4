/*
 * Converts SetPlayerFloatStatModification objects to and from a dictionary of fsData entries keyed
 * by member name, through FullSerializer's direct-converter path. DoSerialize writes each member
 * alongside the matching member of one shared default instance. DoDeserialize reads the same keys
 * back into a model, and CreateInstance builds a fresh object the framework can fill. A value
 * written under a key is only found again under that same name, so the key strings must stay
 * identical across the version info, DoSerialize and DoDeserialize. Each member's fsResult is
 * added into one total, so one failing member does not stop the rest.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetPlayerFloatStatModification_DirectConverter : fsDirectConverter<SetPlayerFloatStatModification>, fsIAotConverter {
        /// <summary>
        /// Cached default object, built on first use by defaultModel. Because the field is static,
        /// it is shared by every instance of this converter.
        /// </summary>
        private static SetPlayerFloatStatModification _defaultModel;
        /// <summary>
        /// Lists the ten members this converter handles, each with its field name, JSON key and
        /// storage type as text. The JSON keys here are the same strings DoSerialize and
        /// DoDeserialize use. IsConstructorPublic matches CreateInstance, which calls the public
        /// parameterless constructor.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_useMin", JsonName = "m_useMin", StorageType = "NodeCanvas.Framework.BBParameter<bool>"},
                new fsAotVersionInfo.Member() {MemberName = "m_min", JsonName = "m_min", StorageType = "NodeCanvas.Framework.BBParameter<float>"},
                new fsAotVersionInfo.Member() {MemberName = "m_useMax", JsonName = "m_useMax", StorageType = "NodeCanvas.Framework.BBParameter<bool>"},
                new fsAotVersionInfo.Member() {MemberName = "m_max", JsonName = "m_max", StorageType = "NodeCanvas.Framework.BBParameter<float>"},
                new fsAotVersionInfo.Member() {MemberName = "m_operation", JsonName = "m_operation", StorageType = "ModifyNumberAgentTask<StatModification<float>>.Operation"},
                new fsAotVersionInfo.Member() {MemberName = "m_rounding", JsonName = "m_rounding", StorageType = "ModifyNumberAgentTask<StatModification<float>>.Rounding"},
                new fsAotVersionInfo.Member() {MemberName = "m_modifier", JsonName = "m_modifier", StorageType = "NodeCanvas.Framework.BBParameter<float>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Implemented explicitly, so the member list is reachable only through the fsIAotConverter
        /// interface and not as a public member of the class.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// The first access constructs the default instance; every later access returns that same
        /// object.
        /// </summary>
        private static SetPlayerFloatStatModification defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetPlayerFloatStatModification();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes the stat limits, operation, rounding and modifier, then the node and the base task flags. The
        /// key names are the save format, so renaming one breaks existing data.
        /// </summary>
        protected override fsResult DoSerialize(SetPlayerFloatStatModification model, Dictionary<string, fsData> serialized) {
            // Starts as success; each += below merges one member's result into this total.
            var result = fsResult.Success;


            // Fetched once so that every member below is paired with a value from the same default
            // object.
            var defaultModel = SetPlayerFloatStatModification_DirectConverter.defaultModel;

            // Each call gets the key, the live value and the default's value for that member. The
            // null argument and the trailing false are passed the same way for all ten members.
            result += SerializeMember(serialized, null, "m_useMin", model.m_useMin, defaultModel.m_useMin, false);
            result += SerializeMember(serialized, null, "m_min", model.m_min, defaultModel.m_min, false);
            result += SerializeMember(serialized, null, "m_useMax", model.m_useMax, defaultModel.m_useMax, false);
            result += SerializeMember(serialized, null, "m_max", model.m_max, defaultModel.m_max, false);
            result += SerializeMember(serialized, null, "m_operation", model.m_operation, defaultModel.m_operation, false);
            result += SerializeMember(serialized, null, "m_rounding", model.m_rounding, defaultModel.m_rounding, false);
            result += SerializeMember(serialized, null, "m_modifier", model.m_modifier, defaultModel.m_modifier, false);
           
            // The last three keys hold the node reference, the active flag and the agent override.
            // They are written after the task's own settings.
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // Nothing returns early, so an error on one key still lets the later keys be written;
            // the error is carried in this combined result.
            return result;
        }

        /// <summary>
        /// Reads each key back into the given model one member at a time. Each local has the
        /// member's own type, which fixes the type DeserializeMember parses into.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetPlayerFloatStatModification model) {
            var result = fsResult.Success;

            // The local is seeded from the model and then passed as an out argument. The callee
            // must assign it before the next line copies it onto the model.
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

            var t5 = model.m_operation;
            result += DeserializeMember(data, null, "m_operation", out t5);
            model.m_operation = t5;
            var t6 = model.m_rounding;
            result += DeserializeMember(data, null, "m_rounding", out t6);
            model.m_rounding = t6;
            var t7 = model.m_modifier;
            result += DeserializeMember(data, null, "m_modifier", out t7);
            model.m_modifier = t7;
            
            // Each value is looked up by name, so the order of these reads does not depend on the
            // order of keys in the data.
            var t10 = model._node;
            result += DeserializeMember(data, null, "_node", out t10);
            model._node = t10;
            var t11 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t11);
            model._isActive = t11;
            var t12 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t12);
            model.overrideAgent = t12;

            // Combined result of all ten reads, including any failures.
            return result;
        }

        /// <summary>
        /// Ignores both the data and the storage type, and always returns a new object built with
        /// the parameterless constructor.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetPlayerFloatStatModification();
        }
    }
}
