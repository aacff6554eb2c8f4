/*
 * Declares the parameters of stat and score tasks for encounter graphs. ModifyNumberAgentTask
 * holds the shared operation, rounding and limit switches. Its two subclasses add the limit values
 * as float or int parameters, while m_modifier stays a float in both.
 */
using NodeCanvas.Framework;

// Changes a number on its agent by an operation with an optional lower and upper limit.
public abstract class ModifyNumberAgentTask<T> : ActionTask
{
    public enum Operation
    {
        Set,
        Add,
        Subtract,
        Multiply,
        Divide,
    }

    public enum Rounding
    {
        None,
        Floor,
        Ceil,
        Round,
    }

    public BBParameter<bool> m_useMin;
    public BBParameter<bool> m_useMax;
    public Operation m_operation;
    public Rounding m_rounding;
    public BBParameter<float> m_modifier;
}

/// <summary>
/// T is StatModification&lt;float&gt;; here the limits are floats, like m_modifier.
/// </summary>
public class SetPlayerFloatStatModification : ModifyNumberAgentTask<StatModification<float>>
{
    public BBParameter<float> m_min;
    public BBParameter<float> m_max;
}

/// <summary>
/// Here the limits are int parameters, but the inherited m_modifier is still a float.
/// </summary>
public class SetPlayerIntStatModification : ModifyNumberAgentTask<StatModification<int>>
{
    public BBParameter<int> m_min;
    public BBParameter<int> m_max;
}

public class GetPlayerIntStatModification : ActionTask
{
    public BBParameter<int> m_value;
}

public class SetScoreTask : ActionTask
{
    public BBParameter<int> m_previousScore;
    public BBParameter<int> m_newScore;
}

public class GetScoreTask : ActionTask
{
    public BBParameter<bool> m_getOriginalScoreValue;
    public BBParameter<int> m_targetScore;
}

public class FloatToIntTask : ActionTask
{
    public BBParameter<float> m_source;
    public BBParameter<int> m_target;
}
