/*
 * Serializes and deserializes AddListToList<int> task objects member by member, naming all nine
 * members explicitly. When writing, each member's value is sent to SerializeMember along with the
 * same member from a shared default instance, which defaultModel creates once and keeps in a
 * static field. When reading, each member is copied to a local that DeserializeMember updates by
 * ref and is then assigned back onto the model produced by CreateInstance. _versionInfo lists
 * exactly these nine members, so all three places must change together when the task's members do.
 */
namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class NodeCanvas_Tasks_Actions_AddListToList_int__DirectConverter : fsDirectConverter<NodeCanvas.Tasks.Actions.AddListToList<int>>, fsIAotConverter
{
    /// <summary>
    /// Filled in on the first read of defaultModel and only read afterwards.
    /// </summary>
    private static NodeCanvas.Tasks.Actions.AddListToList<int> _defaultModel;

    /// <summary>
    /// Field name, JSON key and storage type for each of the nine members, with every key identical
    /// to its field name. The element type here is int, so sourceList and targetList are stored as
    /// BBParameter&lt;List&lt;int&gt;&gt;.
    /// </summary>
    private fsAotVersionInfo _versionInfo = new fsAotVersionInfo() { IsConstructorPublic = true, Members = new fsAotVersionInfo.Member[] { new fsAotVersionInfo.Member() { MemberName = "sourceList", JsonName = "sourceList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<int>>" }, new fsAotVersionInfo.Member() { MemberName = "targetList", JsonName = "targetList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<int>>" }, new fsAotVersionInfo.Member() { MemberName = "condition", JsonName = "condition", StorageType = "NodeCanvas.Framework.ConditionTask" }, new fsAotVersionInfo.Member() { MemberName = "m_advanced", JsonName = "m_advanced", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "m_quantity", JsonName = "m_quantity", StorageType = "NodeCanvas.Framework.BBParameter<int>" }, new fsAotVersionInfo.Member() { MemberName = "m_removeFromSource", JsonName = "m_removeFromSource", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node" }, new fsAotVersionInfo.Member() { MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent" } } };
    /// <summary>
    /// Explicit implementation, so VersionInfo is reached only through the fsIAotConverter
    /// interface.
    /// </summary>
    fsAotVersionInfo fsIAotConverter.VersionInfo {
        get {
            return _versionInfo;
        }
    }

        /// <summary>
        /// Constructs the default task on first use and reuses that object afterwards.
        /// </summary>
        private static NodeCanvas.Tasks.Actions.AddListToList<int> defaultModel {
            get
            {
                if (_defaultModel == null)
                {
                    _defaultModel = new NodeCanvas.Tasks.Actions.AddListToList<int>();
                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Results are combined with += and no call returns early. Every one of the nine members is
        /// therefore attempted even if an earlier one fails.
        /// </summary>
        protected override fsResult DoSerialize(NodeCanvas.Tasks.Actions.AddListToList<int> model, System.Collections.Generic.Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            // A single read of defaultModel, so all nine calls use the same default object.
            NodeCanvas.Tasks.Actions.AddListToList<int> defaultInstance = defaultModel;  
            result += SerializeMember(serialized, null, "sourceList", model.sourceList, defaultInstance.sourceList, false);
            result += SerializeMember(serialized, null, "targetList", model.targetList, defaultInstance.targetList, false);
            result += SerializeMember(serialized, null, "condition", model.condition, defaultInstance.condition, false);
            result += SerializeMember(serialized, null, "m_advanced", model.m_advanced, defaultInstance.m_advanced, false);
            result += SerializeMember(serialized, null, "m_quantity", model.m_quantity, defaultInstance.m_quantity, false);
            result += SerializeMember(serialized, null, "m_removeFromSource", model.m_removeFromSource, defaultInstance.m_removeFromSource, false);
            result += SerializeMember(serialized, null, "_node", model._node, defaultInstance._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultInstance._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultInstance.overrideAgent, false);
            return result;
        }

        /// <summary>
        /// Fills the ref model from data in the same member order as DoSerialize, merging each
        /// DeserializeMember result without stopping on errors.
        /// </summary>
        protected override fsResult DoDeserialize(System.Collections.Generic.Dictionary<string, fsData> data, ref NodeCanvas.Tasks.Actions.AddListToList<int> model)
        {
            fsResult result = fsResult.Success;

            // The local works as a ref argument whether sourceList is a field or a property.
            // Because it starts as the model's current value, a call that does not touch it leaves
            // the member unchanged.
            var sourceListValue = model.sourceList;
            result += DeserializeMember(data, null, "sourceList", ref sourceListValue);
            // Stored back unconditionally after each call.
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
            // By now every member has been written back to the model, including any member whose
            // call reported a failure.
            return result; 
        }
        /// <summary>
        /// Both arguments are ignored, and a fresh instance from the public parameterless
        /// constructor is returned on every call.
        /// </summary>
        public override object CreateInstance(fsData data, System.Type storageType)
        {
            return new NodeCanvas.Tasks.Actions.AddListToList<int>();
        }
    }
}
