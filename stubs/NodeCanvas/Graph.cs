// Stands in for the graph framework's graph, node and node status.
using System.Collections.Generic;

namespace NodeCanvas.Framework
{
	public enum Status
	{
		Failure,
		Success,
		Running,
		Resting
	}

	public class Node
	{
		public Status status = Status.Resting;
	}

	public class Graph
	{
		public List<Node> allNodes = new List<Node>();

		public T GetRunningNode<T>() where T : Node
		{
			foreach (Node node in allNodes)
			{
				if (node is T && node.status == Status.Running)
					return (T)node;
			}
			return null;
		}
	}
}
