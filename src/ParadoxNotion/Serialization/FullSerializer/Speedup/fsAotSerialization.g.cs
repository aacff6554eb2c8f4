using System;
using System.Collections.Generic;
using ParadoxNotion.Serialization.FullSerializer;

namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class GetPlayerIntStatModification_DirectConverter : fsDirectConverter<GetPlayerIntStatModification>, fsIAotConverter {

        private static GetPlayerIntStatModification _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_value",
                    JsonName = "m_value",
                    StorageType = "NodeCanvas.Framework.BBParameter<int>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetPlayerIntStatModification defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetPlayerIntStatModification();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetPlayerIntStatModification model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetPlayerIntStatModification reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<int>>(serialized, /*overrideConverterType*/ null, "m_value", model.m_value, reference.m_value, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetPlayerIntStatModification model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<int> t0 = model.m_value;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<int>>(data, null, "m_value", out t0);
            model.m_value = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetPlayerIntStatModification();
        }
    }

    public class GetScoreTask_DirectConverter : fsDirectConverter<GetScoreTask>, fsIAotConverter {

        private static GetScoreTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_getOriginalScoreValue",
                    JsonName = "m_getOriginalScoreValue",
                    StorageType = "NodeCanvas.Framework.BBParameter<bool>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "m_targetScore",
                    JsonName = "m_targetScore",
                    StorageType = "NodeCanvas.Framework.BBParameter<int>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetScoreTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetScoreTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetScoreTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetScoreTask reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<bool>>(serialized, /*overrideConverterType*/ null, "m_getOriginalScoreValue", model.m_getOriginalScoreValue, reference.m_getOriginalScoreValue, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<int>>(serialized, /*overrideConverterType*/ null, "m_targetScore", model.m_targetScore, reference.m_targetScore, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetScoreTask model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<bool> t0 = model.m_getOriginalScoreValue;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<bool>>(data, null, "m_getOriginalScoreValue", out t0);
            model.m_getOriginalScoreValue = t0;
            NodeCanvas.Framework.BBParameter<int> t1 = model.m_targetScore;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<int>>(data, null, "m_targetScore", out t1);
            model.m_targetScore = t1;
            NodeCanvas.Framework.Node t2 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t2);
            model._node = t2;
            bool t3 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t3);
            model._isActive = t3;
            NodeCanvas.Framework.Task.TaskAgent t4 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t4);
            model.overrideAgent = t4;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetScoreTask();
        }
    }

    public class GetSpiceCardActivationOwnerTask_DirectConverter : fsDirectConverter<GetSpiceCardActivationOwnerTask>, fsIAotConverter {

        private static GetSpiceCardActivationOwnerTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_target",
                    JsonName = "m_target",
                    StorageType = "NodeCanvas.Framework.BBParameter<SpiceLink>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetSpiceCardActivationOwnerTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetSpiceCardActivationOwnerTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetSpiceCardActivationOwnerTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetSpiceCardActivationOwnerTask reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<SpiceLink>>(serialized, /*overrideConverterType*/ null, "m_target", model.m_target, reference.m_target, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetSpiceCardActivationOwnerTask model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<SpiceLink> t0 = model.m_target;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<SpiceLink>>(data, null, "m_target", out t0);
            model.m_target = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetSpiceCardActivationOwnerTask();
        }
    }

    public class GetTrialDifficultyFromDealerCard_DirectConverter : fsDirectConverter<GetTrialDifficultyFromDealerCard>, fsIAotConverter {

        private static GetTrialDifficultyFromDealerCard _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_target",
                    JsonName = "m_target",
                    StorageType = "NodeCanvas.Framework.BBParameter<int>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetTrialDifficultyFromDealerCard defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetTrialDifficultyFromDealerCard();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetTrialDifficultyFromDealerCard model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetTrialDifficultyFromDealerCard reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<int>>(serialized, /*overrideConverterType*/ null, "m_target", model.m_target, reference.m_target, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetTrialDifficultyFromDealerCard model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<int> t0 = model.m_target;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<int>>(data, null, "m_target", out t0);
            model.m_target = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetTrialDifficultyFromDealerCard();
        }
    }

    public class GetTrialKeywordsTask_DirectConverter : fsDirectConverter<GetTrialKeywordsTask>, fsIAotConverter {

        private static GetTrialKeywordsTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_source",
                    JsonName = "m_source",
                    StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "m_target",
                    JsonName = "m_target",
                    StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetTrialKeywordsTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetTrialKeywordsTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetTrialKeywordsTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetTrialKeywordsTask reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>>(serialized, /*overrideConverterType*/ null, "m_source", model.m_source, reference.m_source, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>>>(serialized, /*overrideConverterType*/ null, "m_target", model.m_target, reference.m_target, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetTrialKeywordsTask model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>> t0 = model.m_source;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>>(data, null, "m_source", out t0);
            model.m_source = t0;
            NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>> t1 = model.m_target;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>>>(data, null, "m_target", out t1);
            model.m_target = t1;
            NodeCanvas.Framework.Node t2 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t2);
            model._node = t2;
            bool t3 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t3);
            model._isActive = t3;
            NodeCanvas.Framework.Task.TaskAgent t4 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t4);
            model.overrideAgent = t4;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetTrialKeywordsTask();
        }
    }

    public class GetTrialsUnusedTask_DirectConverter : fsDirectConverter<GetTrialsUnusedTask>, fsIAotConverter {

        private static GetTrialsUnusedTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_unusedTrialCount",
                    JsonName = "m_unusedTrialCount",
                    StorageType = "NodeCanvas.Framework.BBParameter<int>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GetTrialsUnusedTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GetTrialsUnusedTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GetTrialsUnusedTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GetTrialsUnusedTask reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<int>>(serialized, /*overrideConverterType*/ null, "m_unusedTrialCount", model.m_unusedTrialCount, reference.m_unusedTrialCount, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GetTrialsUnusedTask model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.BBParameter<int> t0 = model.m_unusedTrialCount;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<int>>(data, null, "m_unusedTrialCount", out t0);
            model.m_unusedTrialCount = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GetTrialsUnusedTask();
        }
    }

    public class GuardianAngelTask_DirectConverter : fsDirectConverter<GuardianAngelTask>, fsIAotConverter {

        private static GuardianAngelTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_confirmTask",
                    JsonName = "m_confirmTask",
                    StorageType = "NodeCanvas.Framework.ActionTask",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static GuardianAngelTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new GuardianAngelTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(GuardianAngelTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            GuardianAngelTask reference = defaultModel;

            result += this.SerializeMember<NodeCanvas.Framework.ActionTask>(serialized, /*overrideConverterType*/ null, "m_confirmTask", model.m_confirmTask, reference.m_confirmTask, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref GuardianAngelTask model) {
            fsResult result = fsResult.Success;

            NodeCanvas.Framework.ActionTask t0 = model.m_confirmTask;

            result += this.DeserializeMember<NodeCanvas.Framework.ActionTask>(data, null, "m_confirmTask", out t0);
            model.m_confirmTask = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new GuardianAngelTask();
        }
    }

    public class HeroicSacrificeTask_DirectConverter : fsDirectConverter<HeroicSacrificeTask>, fsIAotConverter {

        private static HeroicSacrificeTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_cardTask",
                    JsonName = "m_cardTask",
                    StorageType = "ActionTaskCard",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static HeroicSacrificeTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new HeroicSacrificeTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(HeroicSacrificeTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            HeroicSacrificeTask reference = defaultModel;

            result += this.SerializeMember<ActionTaskCard>(serialized, /*overrideConverterType*/ null, "m_cardTask", model.m_cardTask, reference.m_cardTask, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref HeroicSacrificeTask model) {
            fsResult result = fsResult.Success;

            ActionTaskCard t0 = model.m_cardTask;

            result += this.DeserializeMember<ActionTaskCard>(data, null, "m_cardTask", out t0);
            model.m_cardTask = t0;
            NodeCanvas.Framework.Node t1 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t1);
            model._node = t1;
            bool t2 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t2);
            model._isActive = t2;
            NodeCanvas.Framework.Task.TaskAgent t3 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t3);
            model.overrideAgent = t3;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new HeroicSacrificeTask();
        }
    }

    public class HighlightNavBarTask_DirectConverter : fsDirectConverter<HighlightNavBarTask>, fsIAotConverter {

        private static HighlightNavBarTask _defaultModel;
        private fsAotVersionInfo _versionInfo = new fsAotVersionInfo {
            IsConstructorPublic = true,
            Members = new fsAotVersionInfo.Member[] {
                new fsAotVersionInfo.Member {
                    MemberName = "m_buttonType",
                    JsonName = "m_buttonType",
                    StorageType = "NavBarControl.NavElementTag",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "m_highlight",
                    JsonName = "m_highlight",
                    StorageType = "NodeCanvas.Framework.BBParameter<bool>",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_node",
                    JsonName = "_node",
                    StorageType = "NodeCanvas.Framework.Node",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "_isActive",
                    JsonName = "_isActive",
                    StorageType = "bool",
                },
                new fsAotVersionInfo.Member {
                    MemberName = "overrideAgent",
                    JsonName = "overrideAgent",
                    StorageType = "NodeCanvas.Framework.Task.TaskAgent",
                },
            },
        };

        fsAotVersionInfo fsIAotConverter.VersionInfo {
            get { return _versionInfo; }
        }

        private static HighlightNavBarTask defaultModel {
            get {
                if (_defaultModel == null) {
                    _defaultModel = new HighlightNavBarTask();
                }
                return _defaultModel;
            }
        }

        protected override fsResult DoSerialize(HighlightNavBarTask model, Dictionary<string, fsData> serialized) {
            fsResult result = fsResult.Success;
            HighlightNavBarTask reference = defaultModel;

            result += this.SerializeMember<NavBarControl.NavElementTag>(serialized, /*overrideConverterType*/ null, "m_buttonType", model.m_buttonType, reference.m_buttonType, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.BBParameter<bool>>(serialized, /*overrideConverterType*/ null, "m_highlight", model.m_highlight, reference.m_highlight, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Node>(serialized, /*overrideConverterType*/ null, "_node", model._node, reference._node, /* skipDefault */ false);
            result += this.SerializeMember<bool>(serialized, /*overrideConverterType*/ null, "_isActive", model._isActive, reference._isActive, /* skipDefault */ false);
            result += this.SerializeMember<NodeCanvas.Framework.Task.TaskAgent>(serialized, /*overrideConverterType*/ null, "overrideAgent", model.overrideAgent, reference.overrideAgent, /* skipDefault */ false);

            return result;
        }

        protected override fsResult DoDeserialize(Dictionary<string, fsData> data, ref HighlightNavBarTask model) {
            fsResult result = fsResult.Success;

            NavBarControl.NavElementTag t0 = model.m_buttonType;

            result += this.DeserializeMember<NavBarControl.NavElementTag>(data, null, "m_buttonType", out t0);
            model.m_buttonType = t0;
            NodeCanvas.Framework.BBParameter<bool> t1 = model.m_highlight;

            result += this.DeserializeMember<NodeCanvas.Framework.BBParameter<bool>>(data, null, "m_highlight", out t1);
            model.m_highlight = t1;
            NodeCanvas.Framework.Node t2 = model._node;

            result += this.DeserializeMember<NodeCanvas.Framework.Node>(data, null, "_node", out t2);
            model._node = t2;
            bool t3 = model._isActive;

            result += this.DeserializeMember<bool>(data, null, "_isActive", out t3);
            model._isActive = t3;
            NodeCanvas.Framework.Task.TaskAgent t4 = model.overrideAgent;

            result += this.DeserializeMember<NodeCanvas.Framework.Task.TaskAgent>(data, null, "overrideAgent", out t4);
            model.overrideAgent = t4;
            return result;
        }

        public override object CreateInstance(fsData data, Type storageType) {
            return new HighlightNavBarTask();
        }
    }
}
