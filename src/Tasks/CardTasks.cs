/*
 * Declares NodeCanvas action tasks for encounter graphs that deal with cards, spices and trials.
 * The classes declare fields and no methods of their own. A BBParameter field can hold a value or
 * be bound to a blackboard variable. Plain fields hold values or nested tasks that are set in the
 * editor.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;

// An action task whose agent is a card.
public abstract class ActionTaskCard : ActionTask
{
}

public class SetTransientCardTask : ActionTaskCard
{
    public BBParameter<bool> m_transient;
}

public class SetSpiceRarityTask : ActionTask
{
    public BBParameter<CardRarity> m_rarity;
}

public class GetSpiceCardActivationOwnerTask : ActionTask
{
    public BBParameter<SpiceLink> m_target;
}

public class GetActiveSpawnerCardsTask : ActionTask
{
    public BBParameter<List<CardLink>> m_bbCards;
    public BBParameter<TeamType> m_team;
}

public class GetCardsByConditionTask : ActionTask
{
    public BBParameter<CardType> m_cardType;
    /// <summary>
    /// A nested condition task, held directly rather than as a blackboard parameter.
    /// </summary>
    public ConditionTask m_condition;
    public BBParameter<bool> m_includeFallback;
    public BBParameter<int> m_num;
    public BBParameter<CardLink> m_target;
    public BBParameter<List<CardLink>> m_targetList;
}

public class GetCardsByPrefabTask : ActionTask
{
    // Whether the cards come from m_cardPrefab or from m_cardPrefabList.
    public enum SourceType
    {
        Single,
        List,
    }

    /// <summary>
    /// A plain enum field, so the source is picked in the editor and cannot be bound to the
    /// blackboard.
    /// </summary>
    public SourceType m_sourceType;
    public BBParameter<CardLink> m_cardPrefab;
    public BBParameter<List<CardLink>> m_cardPrefabList;
    public BBParameter<bool> m_random;
    public BBParameter<bool> m_exhaustive;
    public BBParameter<bool> m_createBackup;
    public BBParameter<bool> m_backupIsTransient;
    public BBParameter<int> m_num;
    public BBParameter<CardLink> m_target;
    public BBParameter<List<CardLink>> m_targetList;
}

public class GuardianAngelTask : ActionTask
{
    public ActionTask m_confirmTask;
}

public class HeroicSacrificeTask : ActionTask
{
    /// <summary>
    /// Typed as ActionTaskCard, so only tasks of that kind, such as SetTransientCardTask, fit here.
    /// </summary>
    public ActionTaskCard m_cardTask;
}

public class GetTrialDifficultyFromDealerCard : ActionTask
{
    public BBParameter<int> m_target;
}

public class GetTrialKeywordsTask : ActionTask
{
    public BBParameter<List<CardLink>> m_source;
    public BBParameter<List<Keyword>> m_target;
}

public class GetTrialsUnusedTask : ActionTask
{
    public BBParameter<int> m_unusedTrialCount;
}
