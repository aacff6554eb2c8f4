/// <summary>
/// An empty class with no members, state or behavior.
/// </summary>
public class Addon
{
}
