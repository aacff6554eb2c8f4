/*
 * Converts SetStringLinkTask objects to and from a name-keyed fsData dictionary for
 * FullSerializer. It covers the target and value parameters, both of type StringLink, plus the
 * node, active flag and agent override shared with the other task converters. DoSerialize pairs
 * each member with a lazily built static default. DoDeserialize reads the same keys into the model
 * from CreateInstance. Results from all members are added up, so one failure does not stop the
 * others.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetStringLinkTask_DirectConverter : fsDirectConverter<SetStringLinkTask>, fsIAotConverter {
        /// <summary>
        /// Holds the one default SetStringLinkTask that all instances of this converter share once
        /// defaultModel has built it.
        /// </summary>
        private static SetStringLinkTask _defaultModel;
        /// <summary>
        /// Five members; m_target and m_value are both StringLink parameters. Their JSON keys must
        /// match the strings in DoSerialize and DoDeserialize.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_target", JsonName = "m_target", StorageType = "NodeCanvas.Framework.BBParameter<StringLink>"},
                new fsAotVersionInfo.Member() {MemberName = "m_value", JsonName = "m_value", StorageType = "NodeCanvas.Framework.BBParameter<StringLink>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Explicit implementation, so the list is only reachable through an fsIAotConverter
        /// reference.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// Builds the default on first access and returns the cached instance after that.
        /// </summary>
        private static SetStringLinkTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetStringLinkTask();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes the target and the value, then the node and the task flags. The order of keys does not matter
        /// when loading, but their names do.
        /// </summary>
        protected override fsResult DoSerialize(SetStringLinkTask model, Dictionary<string, fsData> serialized) {
            var result = fsResult.Success;


            // Fetched once and used as the default source for every member below.
            var defaultModel = SetStringLinkTask_DirectConverter.defaultModel;

            // Target and value use separate keys, so swapping these strings would load each into
            // the other field.
            result += SerializeMember(serialized, null, "m_target", model.m_target, defaultModel.m_target, false);
            result += SerializeMember(serialized, null, "m_value", model.m_value, defaultModel.m_value, false);

            // The node, active flag and agent override follow, with the same arguments as the
            // task's own members.
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // All five results are merged here; none of the writes is skipped after an error.
            return result;
        }

        /// <summary>
        /// Reads the five keys into the given model, each through a typed local copied back
        /// afterwards.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetStringLinkTask model) {
            var result = fsResult.Success;

            // The out argument forces DeserializeMember to assign the local, which then replaces
            // the model's target.
            var t1 = model.m_target;
            result += DeserializeMember(data, null, "m_target", out t1);
            model.m_target = t1;
            var t2 = model.m_value;
            result += DeserializeMember(data, null, "m_value", out t2);
            model.m_value = t2;

            // The base task members are restored last, each looked up by name.
            var t9 = model._node;
            result += DeserializeMember(data, null, "_node", out t9);
            model._node = t9;
            var t10 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t10);
            model._isActive = t10;
            var t11 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t11);
            model.overrideAgent = t11;

            // Combined result of the five reads.
            return result;
        }

        /// <summary>
        /// Always returns a new SetStringLinkTask, whatever data or storage type is passed.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetStringLinkTask();
        }
    }
}
