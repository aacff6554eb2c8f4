public class Addon
{
}
