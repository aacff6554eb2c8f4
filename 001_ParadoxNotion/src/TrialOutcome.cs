public class TrialOutcome
{
}
