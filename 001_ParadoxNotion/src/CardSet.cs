public class CardSet
{
}
