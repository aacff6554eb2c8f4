/*
 * Static UnityEvents that let code raise and listen for the inspection of cards, card sets,
 * addons, shard types and trial outcomes, and for playing an encounter tree. Each nested class
 * only fixes the event's argument type.
 */
using UnityEngine;
using UnityEngine.Events;

public class HOFEditorEvents
{
    /// <summary>
    /// These fields are static, so listeners stay attached across scenes until they are removed.
    /// </summary>
    public static CardEvent OnInspectCard = new CardEvent();
    public static CardSetEvent OnInspectCardSet = new CardSetEvent();

    public static AddonEvent OnInspectAddon = new AddonEvent();
    public static ShardEvent OnInspectShard = new ShardEvent();

    public static TrialOutcomeEvent OnInspectTrialOutcome = new TrialOutcomeEvent();

    public static EncounterTreeEvent OnPlayEncounterTree = new EncounterTreeEvent();
    
    public class CardEvent : UnityEvent<Card>
    {
    }

    public class CardSetEvent : UnityEvent<CardSet>
    {
    }

    public class AddonEvent : UnityEvent<Addon>
    {
    }

    public class ShardEvent : UnityEvent<ShardType>
    {
    }

    public class TrialOutcomeEvent : UnityEvent<TrialOutcome>
    {
    }

    public class EncounterTreeEvent : UnityEvent<EncounterTree>
    {
    }
}
