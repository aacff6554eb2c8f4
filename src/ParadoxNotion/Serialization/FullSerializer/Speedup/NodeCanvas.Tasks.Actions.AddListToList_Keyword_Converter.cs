/*
 * Maps AddListToList<Keyword> task objects onto dictionaries of fsData and back, naming each of
 * the nine members in code. On the way out, each member's value is passed to SerializeMember
 * together with the same member of a static default instance created on first need. On the way in,
 * each member goes through a local variable that DeserializeMember updates by ref, and the local
 * is then assigned back onto the model that CreateInstance produced. _versionInfo describes the
 * same nine members as the two methods, so a member change on the task type has to be applied in
 * all three.
 */
namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class NodeCanvas_Tasks_Actions_AddListToList_Keyword__DirectConverter : fsDirectConverter<NodeCanvas.Tasks.Actions.AddListToList<Keyword>>, fsIAotConverter
{
    /// <summary>
    /// Lazily set by defaultModel and never reassigned after that.
    /// </summary>
    private static NodeCanvas.Tasks.Actions.AddListToList<Keyword> _defaultModel;

    /// <summary>
    /// Per-member table of field name, JSON key and storage type. The keys repeat the field names
    /// exactly, and m_quantity's storage type is BBParameter&lt;int&gt;.
    /// </summary>
    private fsAotVersionInfo _versionInfo = new fsAotVersionInfo() { IsConstructorPublic = true, Members = new fsAotVersionInfo.Member[] { new fsAotVersionInfo.Member() { MemberName = "sourceList", JsonName = "sourceList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>>" }, new fsAotVersionInfo.Member() { MemberName = "targetList", JsonName = "targetList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<Keyword>>" }, new fsAotVersionInfo.Member() { MemberName = "condition", JsonName = "condition", StorageType = "NodeCanvas.Framework.ConditionTask" }, new fsAotVersionInfo.Member() { MemberName = "m_advanced", JsonName = "m_advanced", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "m_quantity", JsonName = "m_quantity", StorageType = "NodeCanvas.Framework.BBParameter<int>" }, new fsAotVersionInfo.Member() { MemberName = "m_removeFromSource", JsonName = "m_removeFromSource", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node" }, new fsAotVersionInfo.Member() { MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent" } } };
    /// <summary>
    /// Declared explicitly, so callers must hold an fsIAotConverter reference to read VersionInfo.
    /// </summary>
    fsAotVersionInfo fsIAotConverter.VersionInfo {
        get {
            return _versionInfo;
        }
    }

        /// <summary>
        /// Constructs the default task on the first call and returns the cached object from then
        /// on.
        /// </summary>
        private static NodeCanvas.Tasks.Actions.AddListToList<Keyword> defaultModel {
            get
            {
                if (_defaultModel == null)
                {
                    _defaultModel = new NodeCanvas.Tasks.Actions.AddListToList<Keyword>();
                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// The nine results are summed into result rather than checked one by one. A failing member
        /// therefore does not stop the later members from being written into serialized.
        /// </summary>
        protected override fsResult DoSerialize(NodeCanvas.Tasks.Actions.AddListToList<Keyword> model, System.Collections.Generic.Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            // One read of defaultModel serves all nine comparisons below.
            NodeCanvas.Tasks.Actions.AddListToList<Keyword> defaultInstance = defaultModel;  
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
        /// Loads each of the nine members from data into the ref model, combining every
        /// DeserializeMember result and continuing past failures.
        /// </summary>
        protected override fsResult DoDeserialize(System.Collections.Generic.Dictionary<string, fsData> data, ref NodeCanvas.Tasks.Actions.AddListToList<Keyword> model)
        {
            fsResult result = fsResult.Success;

            // A local is used because a ref argument cannot be a property. Because the local
            // starts with the model's current value, any member the call leaves alone keeps its
            // earlier value.
            var sourceListValue = model.sourceList;
            result += DeserializeMember(data, null, "sourceList", ref sourceListValue);
            // The assignment happens regardless of the call's outcome.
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
            // Every member has already been assigned back to the model, whether or not its own
            // call succeeded.
            return result; 
        }
        /// <summary>
        /// The data and storageType arguments are unused. Each call yields a new instance from the
        /// public parameterless constructor, as IsConstructorPublic in _versionInfo records.
        /// </summary>
        public override object CreateInstance(fsData data, System.Type storageType)
        {
            return new NodeCanvas.Tasks.Actions.AddListToList<Keyword>();
        }
    }
}
