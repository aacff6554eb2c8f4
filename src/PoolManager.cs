using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One pool of instances per prefab. Get hands out a free instance, or a new one; ObjectUtils.Destroy
/// puts a handed-out instance back, inactive, instead of destroying it.
/// </summary>
public class PoolManager : MonoBehaviour
{
    public class Pool
    {
        private PoolManager m_manager;
        private Component m_prefab;
        private Stack<Component> m_free = new Stack<Component>();

        public Pool(PoolManager a_manager, Component a_prefab)
        {
            m_manager = a_manager;
            m_prefab = a_prefab;
        }

        public Component Get(Transform a_parent)
        {
            Component _instance = null;
            // Instances destroyed since they were put back are skipped.
            while (_instance == null && m_free.Count > 0)
            {
                _instance = m_free.Pop();
            }

            if (_instance == null)
                _instance = Instantiate<Component>(m_prefab, a_parent);
            else
                _instance.transform.SetParent(a_parent, false);

            _instance.gameObject.SetActive(true);
            m_manager.m_owners[_instance] = this;
            return _instance;
        }

        internal void Put(Component a_instance)
        {
            a_instance.gameObject.SetActive(false);
            a_instance.transform.SetParent(m_manager.transform, false);
            m_free.Push(a_instance);
        }
    }

    private static PoolManager m_instance;

    private Dictionary<Component, Pool> m_pools = new Dictionary<Component, Pool>();
    /// <summary>
    /// The pool each handed-out instance came from.
    /// </summary>
    private Dictionary<Component, Pool> m_owners = new Dictionary<Component, Pool>();

    /// <summary>
    /// Made on first use.
    /// </summary>
    public static PoolManager Instance
    {
        get
        {
            if (m_instance == null)
                m_instance = new GameObject("PoolManager").AddComponent<PoolManager>();
            return m_instance;
        }
    }

    public Pool this[Component a_prefab]
    {
        get
        {
            Pool _pool;
            if (!m_pools.TryGetValue(a_prefab, out _pool))
            {
                _pool = new Pool(this, a_prefab);
                m_pools[a_prefab] = _pool;
            }
            return _pool;
        }
    }

    /// <summary>
    /// Puts a handed-out instance back into its pool; false when it did not come from a pool.
    /// </summary>
    public bool Release(Component a_instance)
    {
        Pool _pool;
        if (!m_owners.TryGetValue(a_instance, out _pool))
            return false;

        m_owners.Remove(a_instance);
        _pool.Put(a_instance);
        return true;
    }
}
