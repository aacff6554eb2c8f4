/*
 * Converts AddListToList<CardLink> task objects to and from fsData dictionaries, handling each of
 * their nine members by name. DoSerialize writes every member next to the matching value of one
 * shared default instance, which defaultModel builds on first use. DoDeserialize passes each
 * member through a local by ref to DeserializeMember and stores it back on the model, which starts
 * as the fresh object from CreateInstance. _versionInfo lists the same nine members, so adding or
 * renaming one means editing _versionInfo, DoSerialize and DoDeserialize together.
 */
namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class NodeCanvas_Tasks_Actions_AddListToList_CardLink__DirectConverter : fsDirectConverter<NodeCanvas.Tasks.Actions.AddListToList<CardLink>>, fsIAotConverter
{
    /// <summary>
    /// Assigned only by the defaultModel getter and only read everywhere else.
    /// </summary>
    private static NodeCanvas.Tasks.Actions.AddListToList<CardLink> _defaultModel;

    /// <summary>
    /// Records each of the nine members' field name, JSON key and declared storage type, and the
    /// field name and JSON key are identical for every member. IsConstructorPublic matches the
    /// plain new in CreateInstance.
    /// </summary>
    private fsAotVersionInfo _versionInfo = new fsAotVersionInfo() { IsConstructorPublic = true, Members = new fsAotVersionInfo.Member[] { new fsAotVersionInfo.Member() { MemberName = "sourceList", JsonName = "sourceList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>" }, new fsAotVersionInfo.Member() { MemberName = "targetList", JsonName = "targetList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<CardLink>>" }, new fsAotVersionInfo.Member() { MemberName = "condition", JsonName = "condition", StorageType = "NodeCanvas.Framework.ConditionTask" }, new fsAotVersionInfo.Member() { MemberName = "m_advanced", JsonName = "m_advanced", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "m_quantity", JsonName = "m_quantity", StorageType = "NodeCanvas.Framework.BBParameter<int>" }, new fsAotVersionInfo.Member() { MemberName = "m_removeFromSource", JsonName = "m_removeFromSource", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node" }, new fsAotVersionInfo.Member() { MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent" } } };
    fsAotVersionInfo fsIAotConverter.VersionInfo {
        get {
            return _versionInfo;
        }
    }

        /// <summary>
        /// Built on the first read and reused afterwards, so every serialization of this task type
        /// compares against the same instance.
        /// </summary>
        private static NodeCanvas.Tasks.Actions.AddListToList<CardLink> defaultModel {
            get
            {
                if (_defaultModel == null)
                {
                    _defaultModel = new NodeCanvas.Tasks.Actions.AddListToList<CardLink>();
                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// None of the nine SerializeMember calls returns early, and each result is added into
        /// result. A member that fails is reported, and the remaining members are still written.
        /// </summary>
        protected override fsResult DoSerialize(NodeCanvas.Tasks.Actions.AddListToList<CardLink> model, System.Collections.Generic.Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            NodeCanvas.Tasks.Actions.AddListToList<CardLink> defaultInstance = defaultModel;  
            result += SerializeMember(serialized, null, "sourceList", model.sourceList, defaultInstance.sourceList, false);
            result += SerializeMember(serialized, null, "targetList", model.targetList, defaultInstance.targetList, false);
            result += SerializeMember(serialized, null, "condition", model.condition, defaultInstance.condition, false);
            result += SerializeMember(serialized, null, "m_advanced", model.m_advanced, defaultInstance.m_advanced, false);
            // According to _versionInfo, m_quantity is stored as BBParameter<int> rather than a
            // plain int, while m_advanced and m_removeFromSource are plain bools.
            result += SerializeMember(serialized, null, "m_quantity", model.m_quantity, defaultInstance.m_quantity, false);
            result += SerializeMember(serialized, null, "m_removeFromSource", model.m_removeFromSource, defaultInstance.m_removeFromSource, false);
            result += SerializeMember(serialized, null, "_node", model._node, defaultInstance._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultInstance._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultInstance.overrideAgent, false);
            return result;
        }

        /// <summary>
        /// Fills the ref model member by member, in the same order as DoSerialize, and accumulates
        /// each result without stopping on a failure.
        /// </summary>
        protected override fsResult DoDeserialize(System.Collections.Generic.Dictionary<string, fsData> data, ref NodeCanvas.Tasks.Actions.AddListToList<CardLink> model)
        {
            fsResult result = fsResult.Success;

            // Going through a local lets DeserializeMember take the value by ref even if
            // sourceList is a property. Because the local starts as the model's current value, a
            // call that leaves it untouched keeps what the model already held.
            var sourceListValue = model.sourceList;
            result += DeserializeMember(data, null, "sourceList", ref sourceListValue);
            model.sourceList = sourceListValue;
            var targetListValue = model.targetList;
            result += DeserializeMember(data, null, "targetList", ref targetListValue);
            model.targetList = targetListValue;
            var conditionValue = model.condition;
            result += DeserializeMember(data, null, "condition", ref conditionValue);
            model.condition = conditionValue;
            var m_advancedValue = model.m_advanced;
            result += DeserializeMember(data, null, "m_advanced", ref m_advancedValue);
            model.m_advanced = m_advancedValue;
            var m_quantityValue = model.m_quantity;
            result += DeserializeMember(data, null, "m_quantity", ref m_quantityValue);
            model.m_quantity = m_quantityValue;
            var m_removeFromSourceValue = model.m_removeFromSource;
            result += DeserializeMember(data, null, "m_removeFromSource", ref m_removeFromSourceValue);
            model.m_removeFromSource = m_removeFromSourceValue;
            var _nodeValue = model._node;
            result += DeserializeMember(data, null, "_node", ref _nodeValue);
            model._node = _nodeValue;
            var _isActiveValue = model._isActive;
            result += DeserializeMember(data, null, "_isActive", ref _isActiveValue);
            model._isActive = _isActiveValue;
            var overrideAgentValue = model.overrideAgent;
            result += DeserializeMember(data, null, "overrideAgent", ref overrideAgentValue);
            model.overrideAgent = overrideAgentValue;
            // By this point every member has been written back to the model, including any member
            // whose call added a failure to result.
            return result; 
        }
        /// <summary>
        /// Ignores both data and storageType and always returns a new instance from the public
        /// parameterless constructor.
        /// </summary>
        public override object CreateInstance(fsData data, System.Type storageType)
        {
            return new NodeCanvas.Tasks.Actions.AddListToList<CardLink>();
        }
    }
}
