/// <summary>
/// An empty class declaring no fields, properties or methods.
/// </summary>
public class CardSet
{
}
