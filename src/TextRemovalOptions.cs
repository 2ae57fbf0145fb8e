/*
 * Holds the settings for removing text: the terms to remove, case and extension flags, a removal
 * mode and three positions, each with a get and a set method. Serialization is custom:
 * GetObjectData writes seven named values, and the deserialization constructor reads them back by
 * the same names through the setters. ProcessText builds the term list from separator-joined input
 * through AppHelpers.SplitUniqueTerms, using the current ignore-case flag.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Serialization;

[Serializable()]
public sealed class TextRemovalOptions : ISerializable
{
    private string[] textToRemove;
    private bool includeExtension;
    private bool ignoreCase;
    private WhereToRemove whereTextToRemove = WhereToRemove.RemoveThisText;
    /// <summary>
    /// The three positions start at -1 until set.
    /// </summary>
    private int startSpecificPosition = -1;
    private int endSpecificPosition = -1;
    private int specificPosition = -1;

    /// <summary>
    /// Settings are saved as this enum, so inserting or reordering members changes what stored
    /// settings read back as.
    /// </summary>
    public enum WhereToRemove
    {
        RemoveThisText,
        RemoveAllExceptThisText,
        BetweenPosition,
        BeforePosition,
        AfterPosition
    }

    public TextRemovalOptions()
    {
    }

    /// <summary>
    /// Values are read by name, so the order here need not match GetObjectData, but each name must
    /// match the one written there.
    /// </summary>
    public TextRemovalOptions(SerializationInfo info,
         StreamingContext ctxt)
    {
        this.SetIgnoreCase((bool)info.GetValue(StringTable.wr(-1453176909), typeof(bool)));
        this.SetWhereToRemove((WhereToRemove)info.GetValue(StringTable.wr(-1453177765), typeof(WhereToRemove)));
        this.SetEndPosition((int)info.GetValue(StringTable.wr(-1453177737), typeof(int))); 
        this.SetPositionIndex((int)info.GetValue(StringTable.wr(-1453177754), typeof(int)));
        this.SetTexts((string[])info.GetValue(StringTable.wr(-1453176937), typeof(string[])));
        this.SetStartPosition((int)info.GetValue(StringTable.wr(-1453176958), typeof(int)));
        this.SetIncludeExtension((bool)info.GetValue(StringTable.wr(-1453176913), typeof(bool)));
    }

    public string[] GetTexts()
    {
        return textToRemove;
    }

    public void SetTexts(string[] i)
    {
        textToRemove = i;
    }

    public bool GetIncludeExtension()
    {
        return includeExtension;
    }

    public void SetIncludeExtension(bool b)
    {
        includeExtension = b;
    }

    public bool GetIgnoreCase()
    {
        return ignoreCase;
    }

    public void SetIgnoreCase(bool b)
    {
        ignoreCase = b;
    }

    public int GetStartPosition()
    {
        return startSpecificPosition;
    }

    public void SetStartPosition(int i)
    {
        startSpecificPosition = i;
    }

    public int GetEndPosition()
    {
        return endSpecificPosition;
    }

    public void SetEndPosition(int i)
    {
        endSpecificPosition = i;
    }

    public int GetPositionIndex()
    {
        return specificPosition;
    }

    public void SetPositionIndex(int i)
    {
        specificPosition = i;
    }

    public void ProcessText(string text)
    {
        // Set the ignore-case flag first: when it is on, terms are lowercased before duplicates
        // are dropped.
        textToRemove = AppHelpers.SplitUniqueTerms(text, GetIgnoreCase());
    }

    public WhereToRemove GetWhereToRemove()
    {
        return whereTextToRemove;
    }

    public void SetWhereToRemove(WhereToRemove wtr)
    {
        whereTextToRemove = wtr;
    }

    /// <summary>
    /// Every field is written here, so a new field needs a matching entry here and in the
    /// deserialization constructor.
    /// </summary>
    void ISerializable.GetObjectData(SerializationInfo info, StreamingContext ctxt)
    {
        info.AddValue(StringTable.wr(-1453177765), GetWhereToRemove());
        info.AddValue(StringTable.wr(-1453177737), GetEndPosition());
        info.AddValue(StringTable.wr(-1453177754), GetPositionIndex());
        info.AddValue(StringTable.wr(-1453176937), GetTexts());
        info.AddValue(StringTable.wr(-1453176958), GetStartPosition());
        info.AddValue(StringTable.wr(-1453176909), GetIgnoreCase());
        info.AddValue(StringTable.wr(-1453176913), GetIncludeExtension());
    }   
}
