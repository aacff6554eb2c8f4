using System;

/// <summary>
/// A link to a text of the string tables, by its key; labels show the key's text.
/// </summary>
[Serializable]
public class StringLink
{
    public string Key;
}
