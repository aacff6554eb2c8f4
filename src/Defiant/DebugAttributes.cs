using System;

namespace Defiant
{
    /// <summary>
    /// Shows a static switch in the debug menu under a label, with a description. The class must keep
    /// the Attribute suffix: a type named Debug would clash with UnityEngine.Debug in the files that
    /// use both.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DebugAttribute : Attribute
    {
        public string Label { get; private set; }
        public string Description { get; private set; }

        public DebugAttribute(string label, string description)
        {
            Label = label;
            Description = description;
        }
    }

    /// <summary>
    /// Groups a debug switch under a category of the debug menu.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DebugCategoryAttribute : Attribute
    {
        public string Category { get; private set; }

        public DebugCategoryAttribute(string category)
        {
            Category = category;
        }
    }

    /// <summary>
    /// Keeps a debug switch out of the saved debug settings, so it starts at its default every run.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DebugDontSaveOrLoadAttribute : Attribute
    {
    }
}
