// Stand-in for the engine's events (UnityEngine.Events): listeners added at run time, invoked in order.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> m_calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { m_calls.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_calls.Remove(call); }
        public void Invoke(T0 arg0) { foreach (var c in m_calls.ToArray()) c(arg0); }
    }
}
