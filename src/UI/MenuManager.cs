using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Stack of open menus. Pushing a menu shows it and remembers the group that held the selection;
/// popping hides the top menu and gives the selection back to that group.
/// </summary>
public class MenuManager : MonoBehaviour
{
    private struct Entry
    {
        public Menu Menu;
        public UISelectableGroup ReturnGroup;
    }

    private static MenuManager m_instance;
    private readonly List<Entry> m_menus = new List<Entry>();

    public static MenuManager Instance
    {
        get { return m_instance; }
    }

    private void Awake()
    {
        m_instance = this;
    }

    private void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    public void Push(Menu a_menu)
    {
        m_menus.Add(new Entry() { Menu = a_menu, ReturnGroup = UISelection.CurrentGroup });
        a_menu.gameObject.SetActive(true);
    }

    public void Pop()
    {
        Entry _entry = m_menus[m_menus.Count - 1];
        m_menus.RemoveAt(m_menus.Count - 1);
        _entry.Menu.gameObject.SetActive(false);

        if (_entry.ReturnGroup != null)
        {
            UISelection.TrySetGroup(_entry.ReturnGroup, false);
        }
    }
}
