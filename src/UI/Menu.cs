using UnityEngine;

/// <summary>
/// A screen that MenuManager shows while it is on the menu stack.
/// </summary>
public class Menu : MonoBehaviour
{
}
