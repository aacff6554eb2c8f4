/*
 * Lists the factions an environment can be in; None, declared first, is the enum's default value
 * of zero.
 */
namespace Defiant.EnvironmentalStates
{
    public enum EnvironmentStateFaction
    {
        None,
        Order,
        Chaos,
    }
}
