/*
 * Converts SetScoreTask objects to and from a name-keyed fsData dictionary for FullSerializer. It
 * handles the two score parameters, plus the node, active flag and agent override that the other
 * task converters also carry. Writing pairs each value with a lazily built static default
 * instance. Reading fills a model, made by CreateInstance, from the same keys. All per-member
 * results are summed rather than stopping at the first failure.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetScoreTask_DirectConverter : fsDirectConverter<SetScoreTask>, fsIAotConverter {
        /// <summary>
        /// Shared across all instances of this converter; filled on the first use of defaultModel.
        /// </summary>
        private static SetScoreTask _defaultModel;
        /// <summary>
        /// Five members, both scores typed as int parameters. The JSON keys must stay equal to the
        /// strings in DoSerialize and DoDeserialize.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_previousScore", JsonName = "m_previousScore", StorageType = "NodeCanvas.Framework.BBParameter<int>"},
                new fsAotVersionInfo.Member() {MemberName = "m_newScore", JsonName = "m_newScore", StorageType = "NodeCanvas.Framework.BBParameter<int>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Explicit implementation, visible only through the fsIAotConverter interface.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// Creates the default SetScoreTask once and returns the cached object on every later call.
        /// </summary>
        private static SetScoreTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetScoreTask();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes both score parameters, then the node, the active flag and the agent override. Renaming a
        /// key breaks previously saved graphs.
        /// </summary>
        protected override fsResult DoSerialize(SetScoreTask model, Dictionary<string, fsData> serialized) {
            var result = fsResult.Success;


            // Fetched once; all five members below are paired with values from this one object.
            var defaultModel = SetScoreTask_DirectConverter.defaultModel;

            // The previous score is written before the new one. Each call adds its result to the
            // running total.
            result += SerializeMember(serialized, null, "m_previousScore", model.m_previousScore, defaultModel.m_previousScore, false);
            result += SerializeMember(serialized, null, "m_newScore", model.m_newScore, defaultModel.m_newScore, false);
          
            // These base task members use the same keys as in the other task converters.
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // Failures from any of the five writes are carried in this total.
            return result;
        }

        /// <summary>
        /// Reads the five keys into the given model, using typed locals that are copied back after
        /// each read.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetScoreTask model) {
            var result = fsResult.Success;

            // DeserializeMember must assign this out local, so the value taken from the model is
            // replaced before it is stored back.
            var t1 = model.m_previousScore;
            result += DeserializeMember(data, null, "m_previousScore", out t1);
            model.m_previousScore = t1;
            var t2 = model.m_newScore;
            result += DeserializeMember(data, null, "m_newScore", out t2);
            model.m_newScore = t2;
          
            // The node, active flag and agent override are restored by name after the scores.
            var t9 = model._node;
            result += DeserializeMember(data, null, "_node", out t9);
            model._node = t9;
            var t10 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t10);
            model._isActive = t10;
            var t11 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t11);
            model.overrideAgent = t11;

            // Combined result of all five reads.
            return result;
        }

        /// <summary>
        /// Returns a new task regardless of the data or storage type passed in.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetScoreTask();
        }
    }
}
