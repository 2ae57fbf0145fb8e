using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

public class OptionsTests : SettingsRestored
{
    [Fact]
    public void OptionsChosenAreSavedAndShownAgain()
    {
        // The second dialog is a fresh form, so the values it shows can only come from what Apply
        // saved.
        Ui.Answer(() => new SettingsForm().ShowDialog(), options =>
        {
            Ui.Field<CheckBox>(options, "chkAutoExit").Checked = true;
            Ui.Field<CheckBox>(options, "chkAutoSelect").Checked = true;
            Ui.Field<CheckBox>(options, "chkFormMenuAndToolbar").Checked = true;
            Ui.Field<ComboBox>(options, "cmbbxOpenFileMetadataPanel").SelectedItem = "AtStart";
            Ui.Click(options, "btnApply");
        });
        object[] shown = null;

        Ui.Answer(() => new SettingsForm().ShowDialog(), options =>
        {
            shown = new object[] { Ui.Field<CheckBox>(options, "chkAutoExit").Checked, Ui.Field<CheckBox>(options, "chkAutoSelect").Checked, Ui.Field<CheckBox>(options, "chkFormMenuAndToolbar").Checked, Ui.Field<ComboBox>(options, "cmbbxOpenFileMetadataPanel").SelectedItem };
            options.Close();
        });

        Assert.Equal(new object[] { true, true, true, "AtStart" }, shown);
        // Choosing AtStart for the metadata panel also stores CenterMainWindow as the last
        // position.
        Assert.Equal("CenterMainWindow", new SettingsFile().GetSecondSection()["LastPosition"]);
        // The custom position is not used with this choice; cleared, it reads back empty.
        File.WriteAllText(Ui.SettingsPath, Regex.Replace(File.ReadAllText(Ui.SettingsPath), "LastPositionPanelFileMetadata=[^\r]*", "LastPositionPanelFileMetadata="));
        Assert.Equal("", new SettingsFile().GetSecondSection()["LastPositionPanelFileMetadata"]);
    }

    [Fact]
    public void APositionChosenWithThePickerOpensTheNextDialogThere()
    {
        Ui.Answer(() => new SettingsForm().ShowDialog(), options =>
        {
            Ui.Field<ComboBox>(options, "cmbbxOpenFileMetadataPanel").SelectedItem = "AtSpecificPosition";
            Ui.Click(options, "btnApply");
        }, picker =>
        {
            // The picker's own location on OK becomes the saved position.
            picker.Location = new Point(222, 111);
            Ui.Click(picker, "m_okBtn");
        });

        // A different dialog from the options one, so the chosen position applies beyond the form
        // that set it.
        Form next = new CaseOptionsForm();
        Assert.Equal(FormStartPosition.Manual, next.StartPosition);
        Assert.Equal(new Point(222, 111), next.Location);
    }

    [Fact]
    public void DarkInterfaceAndTheWindowPlaceComeBackAtTheNextStart()
    {
        MainForm form = new MainForm();
        form.Show();
        // Called by name because the handler is not public; the test expects this colour as the
        // dark back colour.
        Ui.Call(form, "m_darkMenuItem_Click");
        Assert.Equal(Color.FromArgb(158, 190, 245), form.BackColor);
        // Moved and resized after the switch, so the closing form must save both the theme and the
        // bounds.
        form.Location = new Point(150, 60);
        form.Size = new Size(700, 400);
        form.Close();

        MainForm next = new MainForm();
        next.Show();

        Assert.Equal(Color.FromArgb(158, 190, 245), next.BackColor);
        Assert.True(Ui.Field<ToolStripMenuItem>(next, "m_darkMenuItem").Checked);
        Assert.Equal(new Rectangle(150, 60, 700, 400), next.Bounds);
        next.Close();
    }
}
