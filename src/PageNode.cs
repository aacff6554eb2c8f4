using System;
using NodeCanvas.Framework;
using UnityEngine;

/// <summary>
/// A page the encounter shows, with what the player may do while it is up.
/// </summary>
[Serializable]
public class Page
{
    [SerializeField]
    private bool m_canShowInventory = true;

    public bool CanShowInventory
    {
        get { return m_canShowInventory; }
    }
}

/// <summary>
/// Encounter graph node that shows its page while it runs.
/// </summary>
public class PageNode : Node
{
    [SerializeField]
    private Page m_page = new Page();

    public Page Page
    {
        get { return m_page; }
    }
}
