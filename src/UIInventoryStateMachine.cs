using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stack of the inventory's states, which are components of this object or its children. Push
/// leaves the active state and enters the new one; Pop leaves the active state and enters the one
/// below it again. The active state is updated every frame.
/// </summary>
public class UIInventoryStateMachine : MonoBehaviour
{
    private UIInventoryState[] m_states = new UIInventoryState[0];
    private readonly List<SimpleState> m_stack = new List<SimpleState>();

    public SimpleState ActiveState
    {
        get { return m_stack.Count > 0 ? m_stack[m_stack.Count - 1] : null; }
    }

    public void Init(UIInventory a_uiInventory)
    {
        m_states = GetComponentsInChildren<UIInventoryState>(true);
        foreach (UIInventoryState _state in m_states)
        {
            _state.Init(a_uiInventory);
        }
    }

    /// <summary>
    /// The state of exactly type T, so a subclass of T is not taken for it.
    /// </summary>
    public T GetState<T>() where T : UIInventoryState
    {
        foreach (UIInventoryState _state in m_states)
        {
            if (_state.GetType() == typeof(T))
            {
                return (T)_state;
            }
        }

        throw new KeyNotFoundException(typeof(T).Name);
    }

    public void Push<T>() where T : UIInventoryState
    {
        SimpleState _state = GetState<T>();

        if (ActiveState != null)
        {
            ActiveState.Exit();
        }
        m_stack.Add(_state);
        _state.Enter();
    }

    public void Pop()
    {
        SimpleState _state = ActiveState;
        m_stack.RemoveAt(m_stack.Count - 1);
        _state.Exit();

        if (ActiveState != null)
        {
            ActiveState.Enter();
        }
    }

    /// <summary>
    /// Leaves the active state and enters the last T on the stack again; the states between were
    /// left when they were covered, so they are dropped without being entered.
    /// </summary>
    public void PopTo<T>() where T : UIInventoryState
    {
        SimpleState _state = ActiveState;
        m_stack.RemoveAt(m_stack.Count - 1);
        _state.Exit();

        int _index = m_stack.FindLastIndex(s => s is T);
        m_stack.RemoveRange(_index + 1, m_stack.Count - _index - 1);
        ActiveState.Enter();
    }

    private void Update()
    {
        if (ActiveState != null)
        {
            ActiveState.UpdateState();
        }
    }
}
