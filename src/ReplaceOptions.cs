using System;

/// <summary>
/// Settings of a find and replace rule. Find holds the unique terms of the separator-joined text.
/// </summary>
[Serializable()]
public sealed class ReplaceOptions
{
    public enum HowToReplace
    {
        AllOccurrences,
        First,
        Last,
        RandomOccourrence
    }

    public ReplaceOptions(string find, string replace)
    {
        Find = AppHelpers.SplitUniqueTerms(find, false);
        Replace = replace;
        RandomOccourrenceNth = 1;
    }

    public string[] Find { get; private set; }

    public string Replace { get; private set; }

    public HowToReplace ReplaceType { get; set; }

    /// <summary>
    /// Which occurrence RandomOccourrence replaces, counted from 1.
    /// </summary>
    public int RandomOccourrenceNth { get; set; }

    public bool CaseSensitive { get; set; }

    public bool ReplaceExtensions { get; set; }
}
