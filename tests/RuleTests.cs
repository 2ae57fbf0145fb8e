using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Each rule through the preview, as the main window joins them: files added as dropped, rules
/// added by RuleItemBuilder, new names read from the file list.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Terms in the test data are written with "|" and swapped for this separator before a rule
    /// reads them.
    /// </summary>
    private static readonly string Separator = StringTable.wr(-1453167699);

    /// <summary>
    /// Rules are added in the order given, which is the order the preview applies them.
    /// </summary>
    public static ListView Rules(params object[] settings)
    {
        ListView rules = new ListView();
        foreach (object rule in settings)
            RuleItemBuilder.AddRuleItem(rule, rules);
        return rules;
    }

    /// <summary>
    /// Previews the files with the rules; with boxes given, the preview must show an error box.
    /// </summary>
    public static ListView Preview(string[] paths, ListView rules, List<string> boxes = null)
    {
        ListView files = new ListView();
        files.SmallImageList = new ImageList();
        AppHelpers.AddDroppedFiles(paths, files);
        // With no boxes, any message box would stall the test; with boxes, each box's text is
        // recorded there.
        if (boxes == null)
            new RenamePreviewBuilder(files, rules, new ToolStripProgressBar(), new ToolStripStatusLabel());
        else
            Ui.Answer(() => new RenamePreviewBuilder(files, rules, new ToolStripProgressBar(), new ToolStripStatusLabel()), Ui.MessageBox(boxes));
        return files;
    }

    private static string NewName(string name, object rule)
    {
        ListView files = Preview(Ui.Files(name), Rules(rule));
        // The full new path must be the original file's folder, from Tag, joined with the new name
        // in column 2.
        Assert.Equal(Path.Combine(Path.GetDirectoryName((string)files.Items[0].Tag), files.Items[0].SubItems[2].Text), ((FileListItem)files.Items[0]).GetNewPath());
        return files.Items[0].SubItems[2].Text;
    }

    private static InsertSettings Insert(string text, InsertSettings.WhereToInsert where, int position = 0, string terms = null, bool overwrite = false)
    {
        InsertSettings insert = new InsertSettings();
        insert.SetText(text);
        insert.SetWhereToInsert(where);
        insert.SetPosition(position);
        if (terms != null)
            insert.SetTermsFromText(terms.Replace("|", Separator));
        insert.SetOverwrite(overwrite);
        return insert;
    }

    public static IEnumerable<object[]> EachKind()
    {
        // Each kind on "name.txt"; PrefixedLabel("md") replaces the extension, and numbering from
        // 7 placed After gives "name7".
        yield return new object[] { Insert("new_", InsertSettings.WhereToInsert.Beginning), "new_name.txt" };
        yield return new object[] { new ReplaceOptions("a", "o"), "nome.txt" };
        yield return new object[] { new CaseSettings(CaseSettings.CaseType.AllToUpperCase, true), "NAME.txt" };
        TextRemovalOptions delete = new TextRemovalOptions();
        delete.ProcessText("m");
        yield return new object[] { delete, "nae.txt" };
        yield return new object[] { new PrefixedLabel("md"), "name.md" };
        NumberingOptions numbering = new NumberingOptions(7, 1, false);
        numbering.InsertMode = NumberingOptions.InsertIncrementalNumber.After;
        yield return new object[] { numbering, "name7.txt" };
    }

    [Theory]
    [MemberData(nameof(EachKind))]
    public void EachRuleKindGivesItsNewNameOnPreview(object rule, string expected)
    {
        Assert.Equal(expected, NewName("name.txt", rule));
    }

    /// <summary>
    /// Occurrences of "a" in "aXaXa.a" are counted in the name only, unless extensions are
    /// included; asking for the 4th of three leaves the name unchanged.
    /// </summary>
    [Theory]
    [InlineData("a", ReplaceOptions.HowToReplace.First, 1, false, false, "bXaXa.a")]
    [InlineData("a", ReplaceOptions.HowToReplace.Last, 1, false, false, "aXaXb.a")]
    [InlineData("a", ReplaceOptions.HowToReplace.RandomOccourrence, 2, false, false, "aXbXa.a")]
    [InlineData("a", ReplaceOptions.HowToReplace.RandomOccourrence, 4, false, false, "aXaXa.a")]
    [InlineData("x|a", ReplaceOptions.HowToReplace.AllOccurrences, 1, false, false, "bbbbb.a")]
    [InlineData("x", ReplaceOptions.HowToReplace.AllOccurrences, 1, true, false, "aXaXa.a")]
    [InlineData("a", ReplaceOptions.HowToReplace.AllOccurrences, 1, false, true, "bXbXb.b")]
    public void ReplaceTakesTheChosenOccurrencesCaseAndExtension(string find, ReplaceOptions.HowToReplace how, int nth, bool caseSensitive, bool extension, string expected)
    {
        ReplaceOptions replace = new ReplaceOptions(find.Replace("|", Separator), "b");
        replace.ReplaceType = how;
        replace.RandomOccourrenceNth = nth;
        replace.CaseSensitive = caseSensitive;
        replace.ReplaceExtensions = extension;
        Assert.Equal(expected, NewName("aXaXa.a", replace));
    }

    /// <summary>
    /// Alternation counts by character index, spaces and dashes included, so the X at index 12 is
    /// upper. A dash starts a word.
    /// </summary>
    [Theory]
    [InlineData(CaseSettings.CaseType.AllToLowerCase, true, "hello world-x.TxT")]
    [InlineData(CaseSettings.CaseType.AllToUpperCase, false, "HELLO WORLD-X.TXT")]
    [InlineData(CaseSettings.CaseType.InvertCase, true, "HELLO World-X.TxT")]
    [InlineData(CaseSettings.CaseType.AlternateCase, true, "HeLlO WoRlD-X.TxT")]
    [InlineData(CaseSettings.CaseType.FirstLetterUpperCase, true, "Hello world-x.TxT")]
    [InlineData(CaseSettings.CaseType.AllFirstLetterOfEveryWordUpperCase, true, "Hello World-X.TxT")]
    public void ChangeCaseGivesEachCaseOnTheNameOrWholeFileName(CaseSettings.CaseType type, bool ignoreExtension, string expected)
    {
        Assert.Equal(expected, NewName("hello wORLD-x.TxT", new CaseSettings(type, ignoreExtension)));
    }

    [Theory]
    [InlineData(TextRemovalOptions.WhereToRemove.RemoveThisText, "B|e", false, false, "abcdf.txt")]
    [InlineData(TextRemovalOptions.WhereToRemove.RemoveThisText, "B|e", true, false, "acdf.txt")]
    [InlineData(TextRemovalOptions.WhereToRemove.RemoveThisText, "t", false, true, "abcdef.x")]
    [InlineData(TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText, "b|de", false, false, "bde.txt")]
    [InlineData(TextRemovalOptions.WhereToRemove.BeforePosition, null, false, false, "cdef.txt")]
    [InlineData(TextRemovalOptions.WhereToRemove.AfterPosition, null, false, false, "ab.txt")]
    [InlineData(TextRemovalOptions.WhereToRemove.BetweenPosition, null, false, false, "abf.txt")]
    public void DeleteRemovesTermsOrPositionsWithCaseAndExtension(TextRemovalOptions.WhereToRemove where, string terms, bool ignoreCase, bool extension, string expected)
    {
        // Positions on "abcdef": 2 cuts "ab" before, keeps "ab" after, and 2..5 removes "cde",
        // leaving "abf".
        TextRemovalOptions delete = new TextRemovalOptions();
        delete.SetWhereToRemove(where);
        delete.SetIgnoreCase(ignoreCase);
        if (terms != null)
            delete.ProcessText(terms.Replace("|", Separator));
        delete.SetStartPosition(2);
        delete.SetEndPosition(5);
        delete.SetPositionIndex(2);
        delete.SetIncludeExtension(extension);
        Assert.Equal(expected, NewName("abcdef.txt", delete));
    }

    /// <summary>
    /// Insert "_" into "abcdef"; overwrite at 4 replaces "e" instead of shifting it.
    /// </summary>
    [Theory]
    [InlineData(InsertSettings.WhereToInsert.End, 0, null, false, "abcdef_.txt")]
    [InlineData(InsertSettings.WhereToInsert.SpecificPosition, 2, null, false, "ab_cdef.txt")]
    [InlineData(InsertSettings.WhereToInsert.SpecificPosition, 4, null, true, "abcd_f.txt")]
    [InlineData(InsertSettings.WhereToInsert.BeforeText, 0, "CD|zz", false, "ab_cdef.txt")]
    [InlineData(InsertSettings.WhereToInsert.AfterText, 0, "cd", false, "abcd_ef.txt")]
    public void InsertGoesToThePositionOrTextAndCanOverwrite(InsertSettings.WhereToInsert where, int position, string terms, bool overwrite, string expected)
    {
        Assert.Equal(expected, NewName("abcdef.txt", Insert("_", where, position, terms, overwrite)));
    }

    [Theory]
    [InlineData(true, new[] { "001A.txt", "002B.txt", "001C.txt" })]
    [InlineData(false, new[] { "001A.txt", "002B.txt", "003C.txt" })]
    public void NumberingRestartsInEachFolderOnlyWhenAllowedAfterEarlierRules(bool restart, string[] expected)
    {
        // The case rule runs first, so numbers go onto "A", "B", "C"; with restart, the folder
        // "two" begins again at 001.
        NumberingOptions numbering = new NumberingOptions(1, 1, restart);
        numbering.LeadingZeros = true;
        ListView files = Preview(Ui.Files("one/a.txt", "one/b.txt", "two/c.txt"), Rules(new CaseSettings(CaseSettings.CaseType.AllToUpperCase, true), numbering));
        Assert.Equal(expected, files.Items.Cast<ListViewItem>().Select(item => item.SubItems[2].Text));
    }

    [Fact]
    public void ANameWithoutExtensionIsValidAndOneEndingInADotIsNot()
    {
        // "notes.txt" becomes "note.", which is invalid; "README" has no "s.txt", keeps no
        // extension and stays valid.
        ReplaceOptions replace = new ReplaceOptions("s.txt", ".");
        replace.ReplaceExtensions = true;
        List<string> boxes = new List<string>();

        ListView files = Preview(Ui.Files("README", "notes.txt"), Rules(replace), boxes);

        Assert.Equal(new[] { true, false }, files.Items.Cast<FileListItem>().Select(item => item.IsValid()));
        Assert.Contains("note.", Assert.Single(boxes));
    }

    [Fact]
    public void UncheckedRulesAreSkippedAndClashingNewNamesAreFlagged()
    {
        // The second rule is unchecked, so "b.md" becomes "b.txt", not upper case.
        ListView rules = Rules(new PrefixedLabel("txt"), new CaseSettings(CaseSettings.CaseType.AllToUpperCase, true));
        rules.Items[1].Checked = false;
        List<string> boxes = new List<string>();

        ListView files = Preview(Ui.Files("a.txt", "a.md", "b.md"), rules, boxes);

        // "a.txt" and "a.md" both become "a.txt", so both are flagged and the clash is shown in
        // red; only one box is raised.
        Assert.Equal(new[] { false, false, true }, files.Items.Cast<FileListItem>().Select(item => item.IsValid()));
        Assert.Equal(Color.Red, files.Items[1].SubItems[2].ForeColor);
        Assert.Equal("b.txt", files.Items[2].SubItems[2].Text);
        Assert.Contains(((FileListItem)files.Items[0]).GetNewPath(), Assert.Single(boxes));
    }
}
