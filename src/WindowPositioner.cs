/*
 * Keeps one window-placement choice in static fields and applies it to forms. LoadPositionSettings
 * must run before ApplyPosition for stored settings to take effect; until then ApplyPosition sees
 * the fields' default values.
 */
using System.Drawing;
using System.Windows.Forms;

public static class WindowPositioner
{
    private static SettingsFile.WindowPosition position;
    private static Point customLocation;
    private static bool autoSelect;

    public static void LoadPositionSettings(SettingsFile userSettings)
    {
        object read;
        userSettings.GetSecondSection().TryGetValue("LastPosition", out read);

        // Any stored value other than CenterScreen or CenterMainWindow is treated as a custom
        // position, read from x,y coordinates.
        if (read.ToString() == "CenterScreen")
        {
            position = SettingsFile.WindowPosition.CenterScreen;
        }
        else if (read.ToString() == "CenterMainWindow")
        {
            position = SettingsFile.WindowPosition.CenterMainWindow;
        }
        else
        {
            position = SettingsFile.WindowPosition.CustumPosition;
            object coordinates;
            userSettings.GetSecondSection().TryGetValue("LastPositionPanelFileMetadata", out coordinates);
            customLocation = new Point(int.Parse(coordinates.ToString().Split(',')[0]), int.Parse(coordinates.ToString().Split(',')[1]));
        }
    }

    public static void ApplyPosition(Form form)
    {
        if (position == SettingsFile.WindowPosition.CenterMainWindow)
        {
            form.StartPosition = FormStartPosition.CenterParent;
        }
        else if (position == SettingsFile.WindowPosition.CenterScreen)
        {
            form.StartPosition = FormStartPosition.CenterScreen;
        }
        else
        {
            // Manual is required for the assigned Location to be used as the start position.
            form.StartPosition = FormStartPosition.Manual;
            form.Location = customLocation;
        }
    }

    /// <summary>
    /// The auto-select flag is only stored here; LoadPositionSettings does not read it.
    /// </summary>
    internal static bool GetAutoSelect()
    {
        return autoSelect;
    }

    internal static void SetAutoSelect(bool enabled)
    {
        autoSelect = enabled;
    }
}
