using UnityEngine;

/// <summary>
/// A state of a stack machine. Entering runs TransitionIn, whose base call enters the state
/// (OnEnter); leaving runs TransitionOut, whose base call exits it (OnExit). Overrides do their
/// transition work first and end with the base call. OnUpdate runs every frame while the state is
/// the active one.
/// </summary>
public class SimpleState : MonoBehaviour
{
    internal void Enter()
    {
        TransitionIn();
    }

    internal void Exit()
    {
        TransitionOut();
    }

    internal void UpdateState()
    {
        OnUpdate();
    }

    protected virtual void TransitionIn()
    {
        OnEnter();
    }

    protected virtual void TransitionOut()
    {
        OnExit();
    }

    protected virtual void OnEnter()
    {
    }

    protected virtual void OnExit()
    {
    }

    protected virtual void OnUpdate()
    {
    }
}
