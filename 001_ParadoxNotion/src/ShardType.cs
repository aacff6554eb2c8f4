public class ShardType
{
}
