/*
 * Converts SetTransientCardTask objects to and from a name-keyed fsData dictionary for
 * FullSerializer. It handles one bool parameter, m_transient, plus the node, active flag and agent
 * override. Writing passes each value alongside the matching member of a static default instance
 * created on first use. Reading copies each key back into the model built by CreateInstance. The
 * per-member results are summed into one fsResult.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetTransientCardTask_DirectConverter : fsDirectConverter<SetTransientCardTask>, fsIAotConverter {
        /// <summary>
        /// Static, so all instances of this converter share one default task once defaultModel has
        /// created it.
        /// </summary>
        private static SetTransientCardTask _defaultModel;
        /// <summary>
        /// Four members, with m_transient stored as a bool parameter. These JSON keys are the same
        /// strings read and written below.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_transient", JsonName = "m_transient", StorageType = "NodeCanvas.Framework.BBParameter<bool>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Explicit interface implementation; the member list is reachable only through
        /// fsIAotConverter.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// Constructs the default on first use and returns the same object afterwards.
        /// </summary>
        private static SetTransientCardTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetTransientCardTask();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes the transient flag, then the node, the active flag and the agent override, each passed with
        /// its default counterpart.
        /// </summary>
        protected override fsResult DoSerialize(SetTransientCardTask model, Dictionary<string, fsData> serialized) {
            var result = fsResult.Success;


            // One default object serves all four members.
            var defaultModel = SetTransientCardTask_DirectConverter.defaultModel;

            // The transient flag is written first; its result is added to the running total.
            result += SerializeMember(serialized, null, "m_transient", model.m_transient, defaultModel.m_transient, false);

            // The base task members come next, under the same keys the other task converters use.
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // Carries any failures from the four writes.
            return result;
        }

        /// <summary>
        /// Loads the four keys into the given model through typed locals.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetTransientCardTask model) {
            var result = fsResult.Success;

            // The local is reassigned by DeserializeMember through the out argument and then
            // stored on the model.
            var t1 = model.m_transient;
            result += DeserializeMember(data, null, "m_transient", out t1);
            model.m_transient = t1;

            // The node, active flag and agent override are restored after the transient flag.
            var t7 = model._node;
            result += DeserializeMember(data, null, "_node", out t7);
            model._node = t7;
            var t8 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t8);
            model._isActive = t8;
            var t9 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t9);
            model.overrideAgent = t9;

            // Sum of all four read results.
            return result;
        }

        /// <summary>
        /// Ignores the data and storage type and returns a fresh SetTransientCardTask.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetTransientCardTask();
        }
    }
}
