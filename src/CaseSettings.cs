using System;

/// <summary>
/// Settings of a change case rule: the letter case to apply, and whether the file extension is
/// left alone.
/// </summary>
[Serializable()]
public sealed class CaseSettings
{
    public enum CaseType
    {
        AllToLowerCase,
        AllToUpperCase,
        InvertCase,
        AlternateCase,
        RandomCase,
        FirstLetterUpperCase,
        AllFirstLetterOfEveryWordUpperCase
    }

    public CaseSettings(CaseType optionType, bool ignoreFileExtention)
    {
        OptionType = optionType;
        IgnoreFileExtention = ignoreFileExtention;
    }

    public CaseType OptionType { get; private set; }

    public bool IgnoreFileExtention { get; private set; }
}
