using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The rule dialogs, opened as the Rules menu opens them, and the About box.
/// </summary>
public class DialogTests : SettingsRestored
{
    /// <summary>
    /// Placed between two terms below; the dialogs are expected to split on it and lower-case each
    /// term.
    /// </summary>
    private static readonly string Separator = StringTable.wr(-1453167699);

    /// <summary>
    /// Opens the rule dialog as the Rules menu does and hands each form shown to the next answer.
    /// Returns the dialog's settings, or null after Cancel.
    /// </summary>
    private static object RunRule(RuleDialogLauncher.RulesType type, params Action<Form>[] answers)
    {
        object result = null;
        Ui.Answer(() => result = RuleDialogLauncher.RunRule(type), answers);
        return result;
    }

    [Fact]
    public void InsertDialogGivesTheSettingsItsControlsShow()
    {
        InsertSettings insert = Assert.IsType<InsertSettings>(RunRule(RuleDialogLauncher.RulesType.Insert, dialog =>
        {
            Ui.Field<TextBox>(dialog, "m_txtInsert").Text = "new";
            Ui.Field<ComboBox>(dialog, "m_cmbWhere").SelectedItem = InsertSettings.WhereToInsert.AfterText;
            Ui.Field<NumericUpDown>(dialog, "m_numPosition").Value = 3;
            Ui.Field<TextBox>(dialog, "m_txtTerms").Text = "A" + Separator + "b";
            Ui.Field<CheckBox>(dialog, "m_chkOverwrite").Checked = true;
            Ui.Click(dialog, "m_okBtn");
        }));

        Assert.Equal("new", insert.GetText());
        Assert.Equal(InsertSettings.WhereToInsert.AfterText, insert.GetWhereToInsert());
        Assert.Equal(3, insert.GetPosition());
        // "A" was typed upper-case, so the stored terms are lower-cased.
        Assert.Equal(new[] { "a", "b" }, insert.GetTerms());
        Assert.True(insert.GetOverwrite());
    }

    [Fact]
    public void InsertDialogWithoutTextShowsTheErrorAndStaysOpen()
    {
        List<string> boxes = new List<string>();
        bool stayed = false;

        object result = RunRule(RuleDialogLauncher.RulesType.Insert, dialog =>
        {
            Ui.Click(dialog, "m_okBtn");
            // Read before Cancel: OK with no text must show the error and leave the dialog open.
            stayed = dialog.Visible;
            Ui.Click(dialog, "m_cancelBtn");
        }, Ui.MessageBox(boxes));

        // Cancel after the failed OK yields no settings at all.
        Assert.Null(result);
        Assert.True(stayed);
        Assert.Equal(Loc.Instance.GetString("Err_MissInfo"), Assert.Single(boxes));
    }

    [Fact]
    public void DeleteDialogGivesTheSettingsItsControlsShow()
    {
        TextRemovalOptions delete = Assert.IsType<TextRemovalOptions>(RunRule(RuleDialogLauncher.RulesType.Delete, dialog =>
        {
            Ui.Field<TextBox>(dialog, "m_txtTerms").Text = "X" + Separator + "y";
            Ui.Field<ComboBox>(dialog, "m_cmbWhere").SelectedItem = TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText;
            Ui.Field<NumericUpDown>(dialog, "m_numStart").Value = 1;
            Ui.Field<NumericUpDown>(dialog, "m_numFrom").Value = 2;
            Ui.Field<NumericUpDown>(dialog, "m_numTo").Value = 4;
            Ui.Field<CheckBox>(dialog, "m_chkIgnoreCase").Checked = true;
            Ui.Field<CheckBox>(dialog, "m_chkExtension").Checked = true;
            Ui.Click(dialog, "m_okBtn");
        }));

        Assert.Equal(new[] { "x", "y" }, delete.GetTexts());
        Assert.Equal(TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText, delete.GetWhereToRemove());
        // The distinct values 1, 2 and 4 show which control feeds which getter: Start, then From,
        // then To.
        Assert.Equal(new[] { 1, 2, 4 }, new[] { delete.GetStartPosition(), delete.GetEndPosition(), delete.GetPositionIndex() });
        Assert.True(delete.GetIgnoreCase());
        Assert.True(delete.GetIncludeExtension());
    }

    [Fact]
    public void NumberingDialogGivesTheSettingsItsControlsShow()
    {
        NumberingOptions numbering = Assert.IsType<NumberingOptions>(RunRule(RuleDialogLauncher.RulesType.Incremental, dialog =>
        {
            Ui.Field<NumericUpDown>(dialog, "m_numStart").Value = 10;
            Ui.Field<NumericUpDown>(dialog, "m_numStep").Value = 5;
            Ui.Field<CheckBox>(dialog, "m_chkLeadingZeros").Checked = true;
            Ui.Field<CheckBox>(dialog, "m_chkRestart").Checked = true;
            Ui.Field<ComboBox>(dialog, "m_cmbInsertMode").SelectedItem = NumberingOptions.InsertIncrementalNumber.After;
            Ui.Click(dialog, "m_okBtn");
        }));

        Assert.Equal(new[] { 10, 5 }, new[] { numbering.Start, numbering.Step });
        Assert.True(numbering.LeadingZeros);
        // The restart box maps to AllowRepeats. Origin is never touched in the dialog, so
        // ListOrder is what it starts at.
        Assert.True(numbering.AllowRepeats);
        Assert.Equal(NumberingOptions.InsertIncrementalNumber.After, numbering.InsertMode);
        Assert.Equal(NumberingOptions.IncrementalFrom.ListOrder, numbering.Origin);
    }

    [Fact]
    public void AboutShowsTheProgramVersionAndExportWritesACopyOfTheSettings()
    {
        // A fresh GUID name, so the export never meets an existing file.
        string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
        string version = null;

        Ui.Answer(() => new AboutForm().ShowDialog(), about =>
        {
            version = Ui.Field<Label>(about, "m_versionLabel").Text;
            Ui.Click(about, "m_exportBtn");
        }, export =>
        {
            Ui.Field<TextBox>(export, "m_txtPath").Text = copy;
            Ui.Click(export, "m_okBtn");
        });

        // EndsWith, because the label may carry text before the version.
        Assert.EndsWith(typeof(MainForm).Assembly.GetName().Version.ToString(), version);
        // The export must match the settings file text exactly.
        Assert.Equal(File.ReadAllText(Ui.SettingsPath), File.ReadAllText(copy));
    }
}
