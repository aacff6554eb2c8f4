/// <summary>
/// Has no members; instances differ only by reference.
/// </summary>
public class TrialOutcome
{
}
