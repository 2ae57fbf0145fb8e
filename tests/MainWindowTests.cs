using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Xunit;

public class MainWindowTests : SettingsRestored
{
    private static MainForm Open()
    {
        // Shown, not only constructed, so handles exist and Close takes the normal closing path
        // with its exit dialog.
        MainForm form = new MainForm();
        form.Show();
        return form;
    }

    private static ListView Files(MainForm form)
    {
        return Ui.Field<ListView>(form, "m_fileList");
    }

    private static ListView Rules(MainForm form)
    {
        return Ui.Field<ListView>(form, "m_ruleList");
    }

    /// <summary>
    /// Closes the window without the exit dialog, which only comes with files listed.
    /// </summary>
    private static void Shut(MainForm form)
    {
        Files(form).Items.Clear();
        form.Close();
    }

    [Fact]
    public void DroppedFilesAreListedAndAMissingPathGetsOneErrorBox()
    {
        MainForm form = Open();
        string[] paths = Ui.Files("a.txt", "b.txt");
        string missing = paths[0] + ".missing";
        List<string> boxes = new List<string>();

        // The drop holds a, a missing path, b, then a again. The duplicate is expected to be
        // dropped and the missing path reported in one box, leaving a then b.
        Ui.Answer(() => Ui.Call(form, "m_fileList_DragDrop", Ui.Drop(paths[0], missing, paths[1], paths[0])), Ui.MessageBox(boxes));

        Assert.Equal(paths, Files(form).Items.Cast<FileListItem>().Select(item => item.GetOriginalPath()));
        Assert.Equal("5" + StringTable.wr(-1453176082), Files(form).Items[0].SubItems[1].Text);
        Assert.Contains(missing, Assert.Single(boxes));
        // Moving the second row up puts b first; Tag holds the full path.
        Files(form).Items[1].Selected = true;
        Ui.Call(form, "m_fileUpMenuItem_Click");
        Assert.Equal(paths[1], Files(form).Items[0].Tag);
        // The selection follows b through the move, so removal leaves only a.
        Ui.Call(form, "m_removeFilesMenuItem_Click");
        Assert.Equal(paths[0], Assert.Single(Files(form).Items.Cast<FileListItem>()).GetOriginalPath());
        Shut(form);
    }

    [Fact]
    public void AnEditedRuleTakesItsRowsPlace()
    {
        MainForm form = Open();
        // Two rows, so the edit can be seen to replace row 0 in place rather than append or
        // reorder.
        RuleItemBuilder.AddRuleItem(new ReplaceOptions("a", "b"), Rules(form));
        RuleItemBuilder.AddRuleItem(new PrefixedLabel("md"), Rules(form));
        Rules(form).Items[0].Selected = true;

        Ui.Answer(() => Ui.Call(form, "m_editRuleMenuItem_Click"), dialog =>
        {
            Ui.Field<TextBox>(dialog, "txtFind").Text = "c";
            Ui.Click(dialog, "btnOk");
        });

        Assert.Equal(new[] { "c" }, ((ReplaceOptions)((ItemRecord)Rules(form).Items[0]).GetSettings()).Find);
        Assert.IsType<PrefixedLabel>(((ItemRecord)Rules(form).Items[1]).GetSettings());
        Assert.Equal(2, Rules(form).Items.Count);
        Shut(form);
    }

    [Fact]
    public void RenameMovesThePreviewedFilesLeavesInvalidOnesAndLogsEach()
    {
        MainForm form = Open();
        string[] paths = Ui.Files("a.txt", "b.txt", "c.txt");
        Ui.Call(form, "m_fileList_DragDrop", Ui.Drop(paths));
        ReplaceOptions replace = new ReplaceOptions("b", "a");
        RuleItemBuilder.AddRuleItem(replace, Rules(form));
        RuleItemBuilder.AddRuleItem(new CaseSettings(CaseSettings.CaseType.AllToUpperCase, true), Rules(form));
        List<string> boxes = new List<string>();

        // a and b both become A.txt: the clash is flagged and neither is renamed.
        Ui.Answer(() => Ui.Call(form, "m_previewMenuItem_Click"), Ui.MessageBox(boxes));
        // Only c survives preview as C.txt; the clashing a and b keep their names on disk and in
        // the list.
        Ui.Call(form, "m_renameMenuItem_Click");

        string folder = Path.GetDirectoryName(paths[0]);
        Assert.Equal(new[] { "a.txt", "b.txt", "C.txt" }, Files(form).Items.Cast<ListViewItem>().Select(item => item.Text));
        // Ordinal order puts upper-case C (67) before lower-case a (97).
        Assert.Equal(new[] { "C.txt", "a.txt", "b.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name, System.StringComparer.Ordinal));
        // The row's Tag follows the rename to the new full path.
        Assert.Equal(Path.Combine(folder, "C.txt"), Files(form).Items[2].Tag);
        // The newest file in the Logs folder is taken as this run's log.
        string log = File.ReadAllText(new DirectoryInfo(Path.Combine(Application.StartupPath, "Logs")).GetFiles().OrderBy(file => file.LastWriteTimeUtc).Last().FullName);
        Assert.Contains(paths[2], log);
        Assert.Contains("C.txt", log);
        // A file left unrenamed is not logged.
        Assert.DoesNotContain(paths[0], log);
        Shut(form);
    }

    [Fact]
    public void FileListRulesAndSessionLoadBackAsSaved()
    {
        MainForm saved = Open();
        string[] paths = Ui.Files("a.txt", "b.txt", "lists/files.bin", "lists/rules.bin", "lists/session.bin");
        Ui.Call(saved, "m_fileList_DragDrop", Ui.Drop(paths[0], paths[1]));
        RuleItemBuilder.AddRuleItem(new PrefixedLabel("md"), Rules(saved));
        RuleItemBuilder.AddRuleItem(new NumberingOptions(5, 2, true), Rules(saved));
        // The list files are deleted first, so each load reads only what this test saved.
        foreach (string path in paths.Skip(2))
            File.Delete(path);
        Ui.Answer(() => Ui.Call(saved, "m_saveFilesMenuItem_Click"), Ui.PickFile(paths[2]));
        Ui.Answer(() => Ui.Call(saved, "m_saveRulesMenuItem_Click"), Ui.PickFile(paths[3]));
        Ui.Answer(() => Ui.Call(saved, "m_saveSessionMenuItem_Click"), Ui.PickFile(paths[4]));

        MainForm loaded = Open();
        // Loading files opens a dialog first; add and OK, then the file picker.
        Ui.Answer(() => Ui.Call(loaded, "m_loadFilesMenuItem_Click"), dialog => { Ui.Click(dialog, "addButton"); Ui.Click(dialog, "okButton"); }, Ui.PickFile(paths[2]));
        Ui.Answer(() => Ui.Call(loaded, "m_loadRulesMenuItem_Click"), Ui.PickFile(paths[3]));
        AssertSameRows(saved, loaded);
        MainForm session = Open();
        Ui.Answer(() => Ui.Call(session, "m_loadSessionMenuItem_Click"), Ui.PickFile(paths[4]));
        AssertSameRows(saved, session);
        // A cancelled load keeps the lists; a file holding a type that is not the program's is
        // refused.
        Ui.Answer(() => Ui.Call(session, "m_loadSessionMenuItem_Click"), dialog => Ui.Click(Ui.Field<object>(dialog, "owner"), "cancelButton"));
        AssertSameRows(saved, session);
        // Overwrites the rules file with an array holding a framework type, System.Version, which
        // the loader must refuse.
        using (Stream stream = File.Create(paths[3]))
            new BinaryFormatter().Serialize(stream, new object[] { new System.Version(1, 0) });
        Assert.Throws<SerializationException>(() => Ui.Answer(() => StateFiles.LoadArray(), Ui.PickFile(paths[3])));
        // All three still list files, so each goes through Shut.
        Shut(saved);
        Shut(loaded);
        Shut(session);
    }

    private static void AssertSameRows(MainForm expected, MainForm actual)
    {
        Assert.Equal(2, Files(actual).Items.Count);
        Assert.Equal(2, Rules(actual).Items.Count);
        // Files are compared by path in Tag, rules by the text of their second column.
        Assert.Equal(Files(expected).Items.Cast<ListViewItem>().Select(item => item.Tag), Files(actual).Items.Cast<ListViewItem>().Select(item => item.Tag));
        Assert.Equal(Rules(expected).Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text), Rules(actual).Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text));
    }

    [Fact]
    public void ClosingWithUnrenamedFilesAsksAndSaveAndUnloadRenames()
    {
        MainForm form = Open();
        string[] paths = Ui.Files("a.txt");
        Ui.Call(form, "m_fileList_DragDrop", Ui.Drop(paths));
        RuleItemBuilder.AddRuleItem(new PrefixedLabel("md"), Rules(form));

        // A listed file makes Close ask first; Save and Unload must rename before the form is
        // disposed.
        Ui.Answer(form.Close, dialog => Ui.Click(dialog, "saveAndUnloadButton"));

        Assert.True(form.IsDisposed);
        // PrefixedLabel("md") turns the extension into .md, so a.txt becomes a.md.
        Assert.True(File.Exists(Path.ChangeExtension(paths[0], ".md")));
    }
}
