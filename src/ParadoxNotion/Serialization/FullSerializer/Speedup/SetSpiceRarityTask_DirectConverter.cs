/*
 * Converts SetSpiceRarityTask objects to and from a name-keyed fsData dictionary for
 * FullSerializer. Its only task-specific member is a CardRarity parameter, followed by the node,
 * active flag and agent override. Writing pairs each value with a shared default instance. Reading
 * copies each key back into the model that CreateInstance provides. Each member's result is added
 * into one fsResult.
 */
#pragma warning disable 219 // has been assigned but its value is never used
#pragma warning disable 162 // Unreachable code

using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;


namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class SetSpiceRarityTask_DirectConverter : fsDirectConverter<SetSpiceRarityTask>, fsIAotConverter {
        /// <summary>
        /// Static cache of the default task, created lazily and shared by every instance of this
        /// converter.
        /// </summary>
        private static SetSpiceRarityTask _defaultModel;
        /// <summary>
        /// Four members. The m_rarity key stores a CardRarity parameter, and its name must match
        /// the strings used in both methods.
        /// </summary>
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member() {MemberName = "m_rarity", JsonName = "m_rarity", StorageType = "NodeCanvas.Framework.BBParameter<CardRarity>"},
                new fsAotVersionInfo.Member() {MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node"},
                new fsAotVersionInfo.Member() {MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool"},
                new fsAotVersionInfo.Member() {MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent"}
            }
        };

        /// <summary>
        /// Reachable only through the fsIAotConverter interface, because it is implemented
        /// explicitly.
        /// </summary>
        fsAotVersionInfo fsIAotConverter.VersionInfo { get { return _versionInfo; } }


        /// <summary>
        /// The first call constructs the default; later calls reuse it.
        /// </summary>
        private static SetSpiceRarityTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new SetSpiceRarityTask();


                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Writes the rarity parameter and then the node and the base task flags, each passed with its default
        /// counterpart.
        /// </summary>
        protected override fsResult DoSerialize(SetSpiceRarityTask model, Dictionary<string, fsData> serialized) {
            var result = fsResult.Success;


            // A single default object supplies the comparison value for all four members.
            var defaultModel = SetSpiceRarityTask_DirectConverter.defaultModel;

            // The rarity goes first, then the three base task members, each adding its result to
            // the total.
            result += SerializeMember(serialized, null, "m_rarity", model.m_rarity, defaultModel.m_rarity, false);
            result += SerializeMember(serialized, null, "_node", model._node, defaultModel._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultModel._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultModel.overrideAgent, false);

            // All four writes are attempted, and any failures are collected in this result.
            return result;
        }

        /// <summary>
        /// Restores the four members into the given model by key name.
        /// </summary>
        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref SetSpiceRarityTask model) {
            var result = fsResult.Success;

            // Seeded from the model, then necessarily reassigned by DeserializeMember through the
            // out argument before being stored.
            var t1 = model.m_rarity;
            result += DeserializeMember(data, null, "m_rarity", out t1);
            model.m_rarity = t1;

            // The base task fields are restored after the rarity; each is looked up by name.
            var t7 = model._node;
            result += DeserializeMember(data, null, "_node", out t7);
            model._node = t7;
            var t8 = model._isActive;
            result += DeserializeMember(data, null, "_isActive", out t8);
            model._isActive = t8;
            var t9 = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", out t9);
            model.overrideAgent = t9;

            // Sum of the four read results.
            return result;
        }

        /// <summary>
        /// Ignores its arguments and always returns a new SetSpiceRarityTask.
        /// </summary>
        public override object CreateInstance(fsData data, Type storageType) {
            return new SetSpiceRarityTask();
        }
    }
}
