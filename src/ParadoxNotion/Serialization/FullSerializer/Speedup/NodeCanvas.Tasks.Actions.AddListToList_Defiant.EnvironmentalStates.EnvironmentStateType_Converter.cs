/*
 * Reads and writes AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> tasks as fsData
 * dictionaries through nine explicit per-member calls. Serialization hands SerializeMember each
 * member's current value together with the value held by a single default instance, which is
 * constructed lazily and kept in a static field. Deserialization starts from the object returned
 * by CreateInstance and copies each member into a local. It updates that local by ref from the
 * dictionary and assigns the local back to the model. The member table in _versionInfo mirrors
 * both methods, so all three must be kept in step when the task type's members change.
 */
namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class NodeCanvas_Tasks_Actions_AddListToList_Defiant_EnvironmentalStates_EnvironmentStateType__DirectConverter : fsDirectConverter<NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType>>, fsIAotConverter
{
    /// <summary>
    /// Shared by all instances of this converter class. It stays null until defaultModel is first
    /// read.
    /// </summary>
    private static NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> _defaultModel;

    /// <summary>
    /// Nine entries, one per member handled below, each pairing a field name with an identical JSON
    /// key and its storage type. For example, sourceList and targetList are BBParameter wrappers
    /// around List&lt;Defiant.EnvironmentalStates.EnvironmentStateType&gt;.
    /// </summary>
    private fsAotVersionInfo _versionInfo = new fsAotVersionInfo() { IsConstructorPublic = true, Members = new fsAotVersionInfo.Member[] { new fsAotVersionInfo.Member() { MemberName = "sourceList", JsonName = "sourceList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Defiant.EnvironmentalStates.EnvironmentStateType>>" }, new fsAotVersionInfo.Member() { MemberName = "targetList", JsonName = "targetList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Defiant.EnvironmentalStates.EnvironmentStateType>>" }, new fsAotVersionInfo.Member() { MemberName = "condition", JsonName = "condition", StorageType = "NodeCanvas.Framework.ConditionTask" }, new fsAotVersionInfo.Member() { MemberName = "m_advanced", JsonName = "m_advanced", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "m_quantity", JsonName = "m_quantity", StorageType = "NodeCanvas.Framework.BBParameter<int>" }, new fsAotVersionInfo.Member() { MemberName = "m_removeFromSource", JsonName = "m_removeFromSource", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node" }, new fsAotVersionInfo.Member() { MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent" } } };
    /// <summary>
    /// This is an explicit interface implementation, so VersionInfo is reachable only through an
    /// fsIAotConverter reference.
    /// </summary>
    fsAotVersionInfo fsIAotConverter.VersionInfo {
        get {
            return _versionInfo;
        }
    }

        /// <summary>
        /// Constructs the default task on the first access and returns that same object on every
        /// later access.
        /// </summary>
        private static NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> defaultModel {
            get
            {
                if (_defaultModel == null)
                {
                    _defaultModel = new NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType>();
                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Each member's SerializeMember result is accumulated with += instead of ending the
        /// method. As a result, all nine members are attempted even after an earlier one fails.
        /// </summary>
        protected override fsResult DoSerialize(NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> model, System.Collections.Generic.Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            // Fetched once, so all nine calls below read from the same default object. The first
            // DoSerialize call is what triggers its construction.
            NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> defaultInstance = defaultModel;  
            result += SerializeMember(serialized, null, "sourceList", model.sourceList, defaultInstance.sourceList, false);
            result += SerializeMember(serialized, null, "targetList", model.targetList, defaultInstance.targetList, false);
            result += SerializeMember(serialized, null, "condition", model.condition, defaultInstance.condition, false);
            result += SerializeMember(serialized, null, "m_advanced", model.m_advanced, defaultInstance.m_advanced, false);
            result += SerializeMember(serialized, null, "m_quantity", model.m_quantity, defaultInstance.m_quantity, false);
            result += SerializeMember(serialized, null, "m_removeFromSource", model.m_removeFromSource, defaultInstance.m_removeFromSource, false);
            // _node, _isActive and overrideAgent follow the six task-specific members. Their
            // storage types are Node, bool and Task.TaskAgent, according to _versionInfo.
            result += SerializeMember(serialized, null, "_node", model._node, defaultInstance._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultInstance._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultInstance.overrideAgent, false);
            return result;
        }

        /// <summary>
        /// Overwrites the given model's members from data in the same order DoSerialize writes
        /// them, and merges every result into one return value.
        /// </summary>
        protected override fsResult DoDeserialize(System.Collections.Generic.Dictionary<string, fsData> data, ref NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType> model)
        {
            fsResult result = fsResult.Success;

            // The value is copied to a local so it can be passed by ref whether sourceList is a
            // field or a property. Since the local begins as the model's current value, a call
            // that does not change it leaves the member as it was.
            var sourceListValue = model.sourceList;
            result += DeserializeMember(data, null, "sourceList", ref sourceListValue);
            // Written back unconditionally, so the model always ends up holding whatever the local
            // holds after the call.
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
            // The model has already been updated for every member at this point, even for members
            // whose call reported a problem.
            return result; 
        }
        /// <summary>
        /// Neither data nor storageType is consulted. A new object from the parameterless
        /// constructor is always returned.
        /// </summary>
        public override object CreateInstance(fsData data, System.Type storageType)
        {
            return new NodeCanvas.Tasks.Actions.AddListToList<Defiant.EnvironmentalStates.EnvironmentStateType>();
        }
    }
}
