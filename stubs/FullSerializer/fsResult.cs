// Stands in for the graph framework's serializer: the outcome of a serialize or deserialize step.
using System.Collections.Generic;

namespace ParadoxNotion.Serialization.FullSerializer
{
	public struct fsResult
	{
		private bool _failed;
		private List<string> _messages;

		public static readonly fsResult Success = new fsResult();

		public static fsResult Fail(string message)
		{
			return new fsResult { _failed = true, _messages = new List<string> { message } };
		}

		// Failed if either side failed; keeps the messages of both.
		public static fsResult operator +(fsResult a, fsResult b)
		{
			if (b._messages == null) return new fsResult { _failed = a._failed || b._failed, _messages = a._messages };
			var messages = a._messages == null ? new List<string>() : new List<string>(a._messages);
			messages.AddRange(b._messages);
			return new fsResult { _failed = a._failed || b._failed, _messages = messages };
		}

		public bool Succeeded { get { return !_failed; } }
		public bool Failed { get { return _failed; } }

		public string FormattedMessages { get { return _messages == null ? "" : string.Join("\n", _messages); } }

		// The same outcome with every message put under the given member name.
		public fsResult AddPrefix(string member)
		{
			if (_messages == null) return this;
			var messages = new List<string>();
			foreach (string message in _messages) messages.Add(member + ": " + message);
			return new fsResult { _failed = _failed, _messages = messages };
		}
	}
}
