// Stands in for the graph framework's tasks: blackboard parameters, the task base with its agent override,
// action and condition tasks, and the framework's own list task.
using System;
using System.Collections.Generic;

namespace NodeCanvas.Framework
{
	// A task input: either a value of its own or the name of the blackboard variable that holds it.
	[Serializable]
	public class BBParameter<T>
	{
		public string _name;
		public T _value;

		public BBParameter() { }
		public BBParameter(T value) { _value = value; }
	}

	public abstract class Task
	{
		// Names the blackboard variable holding the object the task runs on instead of the graph's agent.
		[Serializable]
		public class TaskAgent
		{
			public string _name;
		}

		// The node that owns the task; set by the graph.
		public Node _node;
		public bool _isActive = true;
		public TaskAgent overrideAgent;
	}

	public abstract class ActionTask : Task { }

	public abstract class ConditionTask : Task { }
}

namespace NodeCanvas.Tasks.Actions
{
	public class AddListToList<T> : NodeCanvas.Framework.ActionTask
	{
		public NodeCanvas.Framework.BBParameter<List<T>> sourceList;
		public NodeCanvas.Framework.BBParameter<List<T>> targetList;
		public NodeCanvas.Framework.ConditionTask condition;
		public bool m_advanced;
		public NodeCanvas.Framework.BBParameter<int> m_quantity;
		public bool m_removeFromSource;
	}
}
