/*
 * Declares UI tasks for encounter graphs. m_stringLinks and the GamblersHoodTask links are plain
 * fields set in the editor, while the other fields are blackboard parameters.
 */
using System.Collections.Generic;
using NodeCanvas.Framework;

public class SetStringLinkTask : ActionTask
{
    public BBParameter<StringLink> m_target;
    public BBParameter<StringLink> m_value;
}

public class GetCardStringsTask : ActionTask
{
    public List<StringLink> m_stringLinks;
    public BBParameter<List<StringLink>> m_target;
}

public class GamblersHoodTask : ActionTask
{
    public StringLink m_title;
    public StringLink m_cancel;
}

public class HighlightNavBarTask : ActionTask
{
    public NavBarControl.NavElementTag m_buttonType;
    public BBParameter<bool> m_highlight;
}
