using System;

// References to authored assets (cards, map layout sets, spices, keywords) as graph tasks store them.
[Serializable]
public class CardLink
{
    public string m_id;
}

[Serializable]
public class MapLayoutSetLink
{
    public string m_id;
}

[Serializable]
public class SpiceLink
{
    public string m_id;
}

[Serializable]
public class Keyword
{
    public string m_id;
}

public enum CardRarity
{
    Common,
    Uncommon,
    Rare,
    Legendary,
}

public enum TeamType
{
    Player,
    Enemy,
}

public enum CardType
{
    Equipment,
    Modifier,
    Utility,
}

// The agent a stat modification task works on, for stats of number type T.
public class StatModification<T>
{
}

namespace Defiant.EnvironmentalStates
{
    public enum EnvironmentStateType
    {
        None,
        Order,
        Chaos,
    }
}
