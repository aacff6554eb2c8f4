/*
 * Turns AddListToList<MapLayoutSetLink> task objects into fsData dictionaries and back, with one
 * explicit call per member for nine members. DoSerialize pairs each member's value with the value
 * a cached default instance holds for the same member, and that instance is created the first time
 * defaultModel is read. DoDeserialize routes each member through a local that DeserializeMember
 * updates by ref, then stores the local back on the model created by CreateInstance. The member
 * list in _versionInfo matches the two methods name for name, so changes to the task's members
 * must be made in all three places.
 */
namespace ParadoxNotion.Serialization.FullSerializer.Speedup {
    public class NodeCanvas_Tasks_Actions_AddListToList_MapLayoutSetLink__DirectConverter : fsDirectConverter<NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink>>, fsIAotConverter
{
    /// <summary>
    /// Static cache for the default instance. Only the defaultModel getter assigns it.
    /// </summary>
    private static NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink> _defaultModel;

    /// <summary>
    /// Describes the nine converted members by field name, JSON key and storage type, with every
    /// key equal to its field name. IsConstructorPublic agrees with the direct new in
    /// CreateInstance.
    /// </summary>
    private fsAotVersionInfo _versionInfo = new fsAotVersionInfo() { IsConstructorPublic = true, Members = new fsAotVersionInfo.Member[] { new fsAotVersionInfo.Member() { MemberName = "sourceList", JsonName = "sourceList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<MapLayoutSetLink>>" }, new fsAotVersionInfo.Member() { MemberName = "targetList", JsonName = "targetList", StorageType = "NodeCanvas.Framework.BBParameter<System.Collections.Generic.List<MapLayoutSetLink>>" }, new fsAotVersionInfo.Member() { MemberName = "condition", JsonName = "condition", StorageType = "NodeCanvas.Framework.ConditionTask" }, new fsAotVersionInfo.Member() { MemberName = "m_advanced", JsonName = "m_advanced", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "m_quantity", JsonName = "m_quantity", StorageType = "NodeCanvas.Framework.BBParameter<int>" }, new fsAotVersionInfo.Member() { MemberName = "m_removeFromSource", JsonName = "m_removeFromSource", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "_node", JsonName = "_node", StorageType = "NodeCanvas.Framework.Node" }, new fsAotVersionInfo.Member() { MemberName = "_isActive", JsonName = "_isActive", StorageType = "bool" }, new fsAotVersionInfo.Member() { MemberName = "overrideAgent", JsonName = "overrideAgent", StorageType = "NodeCanvas.Framework.Task.TaskAgent" } } };
    /// <summary>
    /// This is an explicit interface member, so it is visible only through an fsIAotConverter
    /// reference.
    /// </summary>
    fsAotVersionInfo fsIAotConverter.VersionInfo {
        get {
            return _versionInfo;
        }
    }

        /// <summary>
        /// Creates the default task when first needed and returns the same object on every read
        /// after that.
        /// </summary>
        private static NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink> defaultModel {
            get
            {
                if (_defaultModel == null)
                {
                    _defaultModel = new NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink>();
                }
                return _defaultModel;
            }
        }

        /// <summary>
        /// Each SerializeMember result is added to result and execution carries on. This means one
        /// failing member does not prevent the remaining members from being written.
        /// </summary>
        protected override fsResult DoSerialize(NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink> model, System.Collections.Generic.Dictionary<string, fsData> serialized)
        {
            fsResult result = fsResult.Success;
            // Fetched once, so every member below reads from the same default object.
            NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink> defaultInstance = defaultModel;  
            result += SerializeMember(serialized, null, "sourceList", model.sourceList, defaultInstance.sourceList, false);
            result += SerializeMember(serialized, null, "targetList", model.targetList, defaultInstance.targetList, false);
            result += SerializeMember(serialized, null, "condition", model.condition, defaultInstance.condition, false);
            result += SerializeMember(serialized, null, "m_advanced", model.m_advanced, defaultInstance.m_advanced, false);
            // m_quantity is a BBParameter<int> according to _versionInfo, unlike the plain bool
            // fields m_advanced and m_removeFromSource around it.
            result += SerializeMember(serialized, null, "m_quantity", model.m_quantity, defaultInstance.m_quantity, false);
            result += SerializeMember(serialized, null, "m_removeFromSource", model.m_removeFromSource, defaultInstance.m_removeFromSource, false);
            result += SerializeMember(serialized, null, "_node", model._node, defaultInstance._node, false);
            result += SerializeMember(serialized, null, "_isActive", model._isActive, defaultInstance._isActive, false);
            result += SerializeMember(serialized, null, "overrideAgent", model.overrideAgent, defaultInstance.overrideAgent, false);
            return result;
        }

        /// <summary>
        /// Updates the ref model one member at a time, in DoSerialize's order, and merges each
        /// result without stopping early.
        /// </summary>
        protected override fsResult DoDeserialize(System.Collections.Generic.Dictionary<string, fsData> data, ref NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink> model)
        {
            fsResult result = fsResult.Success;

            // The value passes through a local because DeserializeMember needs a ref argument,
            // which would not be allowed directly on a property. The local starts as the model's
            // current value, so a call that leaves it unchanged keeps that value.
            var sourceListValue = model.sourceList;
            result += DeserializeMember(data, null, "sourceList", ref sourceListValue);
            // Reassigned every time, even if the call reported a failure.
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
            // All nine members have been written back to the model by now, even members whose
            // calls failed.
            return result; 
        }
        /// <summary>
        /// Always constructs a new instance and looks at neither data nor storageType.
        /// </summary>
        public override object CreateInstance(fsData data, System.Type storageType)
        {
            return new NodeCanvas.Tasks.Actions.AddListToList<MapLayoutSetLink>();
        }
    }
}
