using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

/// <summary>
/// Manager of the settings file that stores the last used settings.
/// </summary>
public sealed class SettingsFile
{
    #region Variables
    /// <summary>
    /// Value of the dark interface setting stored in the settings file
    /// </summary>
    bool isInterfaceDark = false;

    /// <summary>
    /// Settings read from the first section of the settings file
    /// </summary>
    Dictionary<String, Object> settings = new Dictionary<String, Object>();

    /// <summary>
    /// Settings read from the second section of the settings file
    /// </summary>
    Dictionary<String, Object> firstUseSettings = new Dictionary<String, Object>();

    /// <summary>
    /// Path of the settings file
    /// </summary>
    static string SettingsPath = string.Concat(Application.StartupPath, "\\Settings.ini");
    #endregion

    #region Interface Variables Methods
    /// <summary>
    /// Gets the dark interface setting.
    /// </summary>
    /// <returns>
    /// The value of the dark interface setting.
    /// </returns>
    public bool GetInterfaceDark()
    {
        return isInterfaceDark;
    }

    /// <summary>
    /// Sets the dark interface setting and writes it to the settings file.
    /// </summary>
    /// <param name="value">
    /// The new value of the dark interface setting.
    /// </param>
    public void SetInterfaceDark(bool value)
    {
        isInterfaceDark = value;

        string[] splitedFile = GetSplitedData();
        // If the key is missing, SearchFor returns -1 and indexing with it throws
        // IndexOutOfRangeException.
        splitedFile[SearchFor(splitedFile, "GetInterfaceDark=")] = "GetInterfaceDark=" + isInterfaceDark.ToString();
        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Gets the settings of the first section.
    /// </summary>
    /// <returns>
    /// The settings read from the first section of the file.
    /// </returns>
    public Dictionary<String, Object> GetFirstSection()
    {
        return settings;
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Constructs a settings file reader and loads the settings file.
    /// </summary>
    public SettingsFile()
    {
        // Parsing depends on a fixed line layout. Line 1 holds the dark interface flag as
        // key=value. Lines from index 3 fill the first section until a line contains the localized
        // FirstUseOptions header. All remaining lines fill the second section.
        if (System.IO.File.Exists(SettingsPath))
        {
            StreamReader SR = new StreamReader(SettingsPath);

            string      fileData = SR.ReadToEnd();
            string[]    fileArray = fileData.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            int         positionInArray = 1;

            // The first value part is taken, so a value that itself contains '=' is cut short.
            isInterfaceDark = bool.Parse(fileArray[positionInArray].Split(new string[] { "=", "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[1]);
            positionInArray += 2;

            do
            {
                string[] strings = fileArray[positionInArray].Split(new string[] { "=", "\r\n" }, StringSplitOptions.None);
                // Add throws on a duplicate key, and a line without '=' throws
                // IndexOutOfRangeException.
                settings.Add(strings[0], strings[1]);

                positionInArray++;
            }
            while (!fileArray[positionInArray].Contains(Loc.Instance.GetString("FirstUseOptions")));
            // Skips the FirstUseOptions header line itself.
            positionInArray++;

            do
            {
                string[] strings = fileArray[positionInArray].Split(new string[] { "=", "\r\n" }, StringSplitOptions.None);
                firstUseSettings.Add(strings[0], strings[1]);

                positionInArray++;
            }
            while (positionInArray != fileArray.Length);

            SR.Close();
        }
        else
        {
            AppHelpers.ShowError(Loc.Instance.GetString("Err_KeyInfoDelete"));
        }
    }
    #endregion

    #region Methods
    /// <summary>
    /// Sets the saved location.
    /// </summary>
    /// <param name="p">
    /// The location to save.
    /// </param>
    public static void SetLocation(System.Drawing.Point p)
    {
        string[] splitedFile = GetSplitedData();
        int position = SearchFor(splitedFile, "PositionX=");

        // The X and Y coordinates are stored together as "x,y" under the PositionX key, for
        // example PositionX=120,80.
        splitedFile[position] = "PositionX=" + p.X + "," + p.Y;

        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Sets the start position of the forms.
    /// </summary>
    /// <param name="o">
    /// The chosen position type.
    /// </param>
    /// <param name="p">
    /// The custom position, saved when the position type is custom.
    /// </param>
    public static void SetStartPosition(object o, System.Drawing.Point p)
    {
        string[] splitedFile = GetSplitedData();
        int position = 0;
        // The options form's items "AtEnd" and "AtStart" stand for the two center options; any
        // other is treated as custom, and only then is LastPositionPanelFileMetadata written.
        if (o.ToString() == "AtEnd")
        {
            splitedFile[SearchFor(splitedFile, "LastPosition=")] = "LastPosition=" + WindowPosition.CenterScreen;
        }
        else if (o.ToString() == "AtStart")
        {
            splitedFile[SearchFor(splitedFile, "LastPosition=")] = "LastPosition=" + WindowPosition.CenterMainWindow;
        }
        else
        {
            splitedFile[SearchFor(splitedFile, "LastPosition=")] = "LastPosition=" + WindowPosition.CustumPosition;
            position = SearchFor(splitedFile, "LastPositionPanelFileMetadata=");
            splitedFile[position] = "LastPositionPanelFileMetadata=" + p.X + "," + p.Y;
        }

        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Sets the specified size.
    /// </summary>
    /// <param name="s">
    /// The size.
    /// </param>
    public static void SetSize(System.Drawing.Size s)
    {
        string[] splitedFile = GetSplitedData();

        // SearchFor matches substrings, so "Size=" also matches any earlier line containing that
        // text.
        splitedFile[SearchFor(splitedFile, "Size=")] = "Size=" + s.Width.ToString() + "," + s.Height.ToString();

        WriteAllText(splitedFile);
    }

    #region Internal Methods
    /// <summary>
    /// Searches for the line that contains the given string.
    /// </summary>
    /// <param name="data">
    /// The data.
    /// </param>
    /// <param name="stringToSearch">
    /// The string to search.
    /// </param>
    /// <returns>The index of the line, or -1 if not found</returns>
    static int SearchFor(string[] data, string stringToSearch)
    {
        int i = 0;

        for (i = 0; i < data.Length; i++)
        {
            // Returns the first line that contains the string anywhere in it, not only at the
            // start of the line.
            if (data[i].Contains(stringToSearch)) { return i; }
        }

        return -1;
    }

    /// <summary>
    /// Sets the auto exit setting.
    /// </summary>
    /// <param name="enabled">
    /// The value to save.
    /// </param>
    public static void SetAutoExit(bool enabled)
    {
        string[] splitedFile = GetSplitedData();

        splitedFile[SearchFor(splitedFile, "AutoExit=")] = "AutoExit=" + enabled.ToString();

        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Writes all lines to the settings file.
    /// </summary>
    /// <param name="newSettings">
    /// New settings.
    /// </param>
    static void WriteAllText(string[] newSettings)
    {
        StreamWriter SW = new StreamWriter(SettingsPath);
        SW.NewLine = "\r\n";

        foreach (string str in newSettings)
        {
            // WriteLine adds its own line ending, so the line breaks are removed from each entry
            // first.
            SW.WriteLine(str.Replace("\r\n", string.Empty));
        }

        SW.Close();
    }

    /// <summary>
    /// Gets the lines of the settings file.
    /// </summary>
    /// <returns></returns>
    static string[] GetSplitedData()
    {
        StreamReader SR = new StreamReader(SettingsPath);
        string fileData = SR.ReadToEnd();
        // Empty lines are dropped, so writing the file back also removes any blank lines it
        // contained.
        string[] fileArray = fileData.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

        SR.Close();

        return fileArray;
    }

    /// <summary>
    /// Gets the settings of the second section.
    /// </summary>
    /// <returns></returns>
    public Dictionary<String, Object> GetSecondSection()
    {
        return firstUseSettings;
    }
    #endregion

    #region Other Settings
    /// <summary>
    /// Sets the scroll on new item setting.
    /// </summary>
    /// <param name="enabled">
    /// The value to save.
    /// </param>
    public static void SetScrollOnNewItem(bool enabled)
    {
        string[] splitedFile = GetSplitedData();

        splitedFile[SearchFor(splitedFile, "ScrollOnNewItem=")] = "ScrollOnNewItem=" + enabled.ToString();

        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Sets the auto select setting.
    /// </summary>
    /// <param name="enabled">
    /// The value to apply and save.
    /// </param>
    public static void SetAutoSelect(bool enabled)
    {
        // The setting is applied at once, before it is saved to the file.
        WindowPositioner.SetAutoSelect(enabled);

        string[] splitedFile = GetSplitedData();

        splitedFile[SearchFor(splitedFile, "SelectFieldsThatMatchSearchCriteria=")] = "SelectFieldsThatMatchSearchCriteria=" + enabled.ToString();

        WriteAllText(splitedFile);
    }

    /// <summary>
    /// Sets the form menu and toolbar setting.
    /// </summary>
    /// <param name="enabled">
    /// The value to save.
    /// </param>
    internal static void SetFormMenuAndToolbar(bool enabled)
    {
        string[] splitedFile = GetSplitedData();

        splitedFile[SearchFor(splitedFile, "FormMenuAndToolbar=")] = "FormMenuAndToolbar=" + enabled.ToString();

        WriteAllText(splitedFile);
    }
    #endregion

    /// <summary>
    /// Position type of the form
    /// </summary>
    public enum WindowPosition
    {   
        CenterScreen, CenterMainWindow, CustumPosition      //form position type
    }
    #endregion
}
