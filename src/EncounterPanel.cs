using UnityEngine;

/// <summary>
/// The table's UI; its selectable group holds the map's and the encounter's panels.
/// </summary>
[RequireComponent(typeof(UISelectableGroup))]
public class EncounterPanel : MonoBehaviour
{
    public UISelectableGroup SelectableGroup
    {
        get { return GetComponent<UISelectableGroup>(); }
    }
}
