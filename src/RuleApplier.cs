using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// Applies one rule to a full path and returns the new full path. The folder stays; a rule works
/// on the file name and leaves the extension alone unless the rule's own option includes it.
/// Positions count the characters before them, so position 0 is the beginning of the name.
/// </summary>
public static class RuleApplier
{
    private static readonly Random random = new Random();

    /// <summary>
    /// Inserts the text, filled from the original file, at the chosen place; with the overwrite
    /// flag it takes the place of as many characters as it holds.
    /// </summary>
    public static string Apply(InsertSettings settings, string path, string original)
    {
        string name = Path.GetFileNameWithoutExtension(path);
        string text = AppHelpers.ExpandTemplate(settings.GetText(), original);
        switch (settings.GetWhereToInsert())
        {
            case InsertSettings.WhereToInsert.Beginning:
                name = Insert(name, 0, text, settings.GetOverwrite());
                break;
            case InsertSettings.WhereToInsert.End:
                name = Insert(name, name.Length, text, settings.GetOverwrite());
                break;
            case InsertSettings.WhereToInsert.SpecificPosition:
                name = Insert(name, Clamp(settings.GetPosition(), name), text, settings.GetOverwrite());
                break;
            case InsertSettings.WhereToInsert.RandomPosition:
                name = Insert(name, random.Next(name.Length + 1), text, settings.GetOverwrite());
                break;
            default:
                // Before or after the first occurrence of each term; the terms are stored in
                // lowercase, so case is ignored.
                foreach (string term in settings.GetTerms())
                {
                    int index = name.IndexOf(term, StringComparison.OrdinalIgnoreCase);
                    if (index >= 0)
                    {
                        if (settings.GetWhereToInsert() == InsertSettings.WhereToInsert.AfterText)
                            index += term.Length;
                        name = Insert(name, index, text, settings.GetOverwrite());
                    }
                }
                break;
        }
        return Join(path, name, false);
    }

    /// <summary>
    /// Replaces each find term with the replacement filled from the original file: all
    /// occurrences, the first, the last or the Nth (left unchanged when there are fewer).
    /// </summary>
    public static string Apply(ReplaceOptions options, string path, string original)
    {
        string name = Part(path, options.ReplaceExtensions);
        string replacement = AppHelpers.ExpandTemplate(options.Replace, original);
        foreach (string term in options.Find)
        {
            MatchCollection matches = Regex.Matches(name, Regex.Escape(term), options.CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
            // The occurrence to replace, counted from 1; 0 replaces them all.
            int nth = 0;
            if (options.ReplaceType == ReplaceOptions.HowToReplace.First)
                nth = 1;
            else if (options.ReplaceType == ReplaceOptions.HowToReplace.Last)
                nth = matches.Count;
            else if (options.ReplaceType == ReplaceOptions.HowToReplace.RandomOccourrence)
                nth = options.RandomOccourrenceNth;
            // From the last match back, so the earlier indexes stay valid.
            for (int i = matches.Count - 1; i >= 0; i--)
            {
                if (nth == 0 || i == nth - 1)
                    name = name.Remove(matches[i].Index, matches[i].Length).Insert(matches[i].Index, replacement);
            }
        }
        return Join(path, name, options.ReplaceExtensions);
    }

    public static string Apply(CaseSettings settings, string path)
    {
        string name = Part(path, !settings.IgnoreFileExtention);
        StringBuilder result = new StringBuilder(name.Length);
        for (int i = 0; i < name.Length; i++)
        {
            bool upper;
            switch (settings.OptionType)
            {
                case CaseSettings.CaseType.AllToUpperCase:
                    upper = true;
                    break;
                case CaseSettings.CaseType.InvertCase:
                    upper = char.IsLower(name[i]);
                    break;
                case CaseSettings.CaseType.AlternateCase:
                    upper = i % 2 == 0;
                    break;
                case CaseSettings.CaseType.RandomCase:
                    upper = random.Next(2) == 0;
                    break;
                case CaseSettings.CaseType.FirstLetterUpperCase:
                    upper = i == 0;
                    break;
                case CaseSettings.CaseType.AllFirstLetterOfEveryWordUpperCase:
                    // A word starts after any character that is not a letter.
                    upper = i == 0 || !char.IsLetter(name[i - 1]);
                    break;
                default:
                    upper = false;
                    break;
            }
            result.Append(upper ? char.ToUpper(name[i]) : char.ToLower(name[i]));
        }
        return Join(path, result.ToString(), !settings.IgnoreFileExtention);
    }

    public static string Apply(TextRemovalOptions options, string path)
    {
        string name = Part(path, options.GetIncludeExtension());
        int start = Clamp(options.GetStartPosition(), name);
        switch (options.GetWhereToRemove())
        {
            case TextRemovalOptions.WhereToRemove.RemoveThisText:
                name = Terms(options).Replace(name, string.Empty);
                break;
            case TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText:
                StringBuilder kept = new StringBuilder();
                foreach (Match match in Terms(options).Matches(name))
                {
                    kept.Append(match.Value);
                }
                name = kept.ToString();
                break;
            case TextRemovalOptions.WhereToRemove.BeforePosition:
                name = name.Substring(start);
                break;
            case TextRemovalOptions.WhereToRemove.AfterPosition:
                name = name.Substring(0, start);
                break;
            case TextRemovalOptions.WhereToRemove.BetweenPosition:
                int from = Clamp(Math.Min(options.GetEndPosition(), options.GetPositionIndex()), name);
                int to = Clamp(Math.Max(options.GetEndPosition(), options.GetPositionIndex()), name);
                name = name.Remove(from, to - from);
                break;
        }
        return Join(path, name, options.GetIncludeExtension());
    }

    public static string Apply(PrefixedLabel extension, string path)
    {
        return Join(path, Path.GetFileNameWithoutExtension(path) + extension.GetExtension(), true);
    }

    public static string Apply(NumberingOptions options, string path, int counter)
    {
        string name = Path.GetFileNameWithoutExtension(path);
        string number = options.LeadingZeros ? counter.ToString("000") : counter.ToString();
        if (options.InsertMode == NumberingOptions.InsertIncrementalNumber.Before)
            name = number + name;
        else if (options.InsertMode == NumberingOptions.InsertIncrementalNumber.After)
            name = name + number;
        else
            name = name.Insert(random.Next(name.Length + 1), number);
        return Join(path, name, false);
    }

    private static string Insert(string name, int index, string text, bool overwrite)
    {
        if (overwrite)
            name = name.Remove(index, Math.Min(text.Length, name.Length - index));
        return name.Insert(index, text);
    }

    private static int Clamp(int position, string name)
    {
        return Math.Max(0, Math.Min(position, name.Length));
    }

    /// <summary>
    /// Matches any of the removal terms, ignoring case when the rule says so.
    /// </summary>
    private static Regex Terms(TextRemovalOptions options)
    {
        return new Regex(string.Join("|", Array.ConvertAll(options.GetTexts(), Regex.Escape)), options.GetIgnoreCase() ? RegexOptions.IgnoreCase : RegexOptions.None);
    }

    /// <summary>
    /// The part of the file name a rule works on: the whole name when its option includes the
    /// extension, else the name without it.
    /// </summary>
    private static string Part(string path, bool withExtension)
    {
        return withExtension ? Path.GetFileName(path) : Path.GetFileNameWithoutExtension(path);
    }

    private static string Join(string path, string part, bool withExtension)
    {
        return Path.Combine(Path.GetDirectoryName(path), withExtension ? part : part + Path.GetExtension(path));
    }
}
