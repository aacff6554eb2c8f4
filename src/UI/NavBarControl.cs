/// <summary>
/// Names the navigation bar's elements, so graph tasks and buttons can point at them.
/// </summary>
public static class NavBarControl
{
    public enum NavElementTag
    {
        navbar_inventory
    }
}
