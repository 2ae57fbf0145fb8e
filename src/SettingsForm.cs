/*
 * Lets the user edit application options and writes them back through SettingsFile. On load it
 * copies the stored values into the controls and maps the stored window placement to one of three
 * combo entries. Choosing the specific-position entry opens a picker whose point is kept in a
 * field. Apply saves everything, reloads WindowPositioner and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The options form.
/// </summary>
public sealed partial class SettingsForm : Form
{
    /// <summary>
    /// Point for the specific-position choice; it stays at (0,0) unless loaded or picked, and is
    /// passed to SetStartPosition whichever entry is selected.
    /// </summary>
    Point locationForFileMetadataPanel;

    /// <summary>
    /// Options form constructor.
    /// </summary>
    public SettingsForm()
    {
        InitializeComponent();
        // Runs after InitializeComponent so its placement replaces the CenterScreen start position
        // set by the designer code.
        WindowPositioner.ApplyPosition(this);
    }

    /// <summary>
    /// Event handler of form load.
    /// </summary>
    private void Options_Load(object sender, EventArgs e)
    {
        //Load settings
        SettingsFile settings = new SettingsFile();
        object autoExit;
        settings.GetFirstSection().TryGetValue("AutoExit", out autoExit);
        chkAutoExit.Checked = bool.Parse(autoExit.ToString());
        
        object lastPosition;
        settings.GetSecondSection().TryGetValue("LastPosition", out lastPosition);
        
        object positionCoordinates;
        object formMenuAndToolbar;
        object autoSelectFields;
        
        settings.GetSecondSection().TryGetValue("FormMenuAndToolbar", out formMenuAndToolbar);
        settings.GetSecondSection().TryGetValue("LastPositionPanelFileMetadata", out positionCoordinates);
        settings.GetFirstSection().TryGetValue("SelectFieldsThatMatchSearchCriteria", out autoSelectFields);

        chkFormMenuAndToolbar.Checked = bool.Parse(formMenuAndToolbar.ToString());

        chkAutoSelect.Checked = bool.Parse(autoSelectFields.ToString());

        // Stored CenterMainWindow shows AtStart, CenterScreen shows AtEnd, and any other value is
        // read as a specific position.
        if (lastPosition.ToString() == "CenterMainWindow")
        {
            cmbbxOpenFileMetadataPanel.SelectedItem = "AtStart";
        }
        else if (lastPosition.ToString() == "CenterScreen")
        {
            cmbbxOpenFileMetadataPanel.SelectedItem = "AtEnd";
        }
        else
        {
            cmbbxOpenFileMetadataPanel.SelectedItem = "AtSpecificPosition";


            // Coordinates are stored as x,y text; for 100,200 this builds Point(100,200) and the
            // label reads Specific Position is: {X=100,Y=200}.
            locationForFileMetadataPanel = new Point(int.Parse(positionCoordinates.ToString().Split(',')[0]), int.Parse(positionCoordinates.ToString().Split(',')[1]));
            lblPostionForFileMetadataPace.Text = "Specific Position is: " + locationForFileMetadataPanel;
            lblPostionForFileMetadataPace.Visible = true;

        }
        // Attached only after the initial selection, so loading a specific position does not open
        // the picker.
        cmbbxOpenFileMetadataPanel.SelectedIndexChanged += new EventHandler(CmbbxOpenFileMetadataPanel_SelectedIndexChanged);

        
    }

    /// <summary>
    /// Asks for a specific position when that choice is selected.
    /// </summary>
    private void CmbbxOpenFileMetadataPanel_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reference comparison; it matches because the combo items come from the same interned
        // string literal.
        if (cmbbxOpenFileMetadataPanel.SelectedItem == (object)"AtSpecificPosition")
        {
            PositionPickerDialog fileMetadataPanelPosition = new PositionPickerDialog();
            fileMetadataPanelPosition.ShowDialog(this);
            if (fileMetadataPanelPosition.DialogResult == DialogResult.OK)
            {
                locationForFileMetadataPanel = fileMetadataPanelPosition.Location;
                lblPostionForFileMetadataPace.Text = "Specific Position is: " + locationForFileMetadataPanel;
                lblPostionForFileMetadataPace.Visible = true;
            }
            else
            {
                // Falling back to AtEnd raises this handler again, and its else branch hides the
                // label.
                cmbbxOpenFileMetadataPanel.SelectedItem = "AtEnd";
                return;
            }
        }
        else
        {
            lblPostionForFileMetadataPace.Visible = false;
        }
    }

    private void btnApply_Click(object sender, EventArgs e)
    {
        SettingsFile.SetAutoExit(chkAutoExit.Checked);
        SettingsFile.SetStartPosition(cmbbxOpenFileMetadataPanel.SelectedItem, locationForFileMetadataPanel);
        SettingsFile.SetAutoSelect(chkAutoSelect.Checked);
        SettingsFile.SetFormMenuAndToolbar(chkFormMenuAndToolbar.Checked);

        // Runs after the setters above, so forms opened from now on get the new placement.
        WindowPositioner.LoadPositionSettings(new SettingsFile());

        Close();
    }
}
