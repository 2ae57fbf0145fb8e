/*
 * Static helpers for a file list form. They add files to a ListView with icons and sizes, size its
 * columns, and move and remove items. They also show message boxes, set status labels, and filter
 * text boxes against a fixed set of blocked strings. ExpandTemplate turns a text containing keys
 * into text for one file: it copies the text into the static ResultText, then FileData, MusicData,
 * PictureData and MovieData each look for their own keys. check swaps every occurrence of a found
 * key for one shared placeholder, and the caller then fills that placeholder, so each key must be
 * filled before the next check runs. Because ResultText and exifTags are static, expansions must
 * run one at a time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using LevDan.Exif;
using Id3Lib;

public sealed class AppHelpers
{
    /// <summary>
    /// The type of the dialogs' option group members.
    /// </summary>
    public sealed class ItemGroup
    {
    }

    /// <summary>
    /// Working copy of the template during ExpandTemplate. The private data methods and check read
    /// and rewrite it, and ExpandTemplate empties it afterwards.
    /// </summary>
    public static string ResultText;
    /// <summary>
    /// Exif data of the file being expanded, set by PictureData and read by ExifValue. It keeps the
    /// last loaded file's tags between calls.
    /// </summary>
    private static ExifTagCollection exifTags;
    public static string[] FileInfoKeys = new string[9] { StringTable.wr(-1453178625), StringTable.wr(-1453178641), StringTable.wr(-1453178853), StringTable.wr(-1453178827), StringTable.wr(-1453178841), StringTable.wr(-1453178799), StringTable.wr(-1453178814), StringTable.wr(-1453178753), StringTable.wr(-1453177961) };
    public static string[] MediaInfoKeys = new string[9] { StringTable.wr(-1453177971), StringTable.wr(-1453177924), StringTable.wr(-1453177939), StringTable.wr(-1453177893), StringTable.wr(-1453177858), StringTable.wr(-1453177874), StringTable.wr(-1453178082), StringTable.wr(-1453178101), StringTable.wr(-1453178053) };
    /// <summary>
    /// Nineteen keys. When Exif data can't be loaded, PictureData removes each of them, in wrapped
    /// form, from the text.
    /// </summary>
    public static string[] ExifTagKeys = new string[19] { StringTable.wr(-1453178069), StringTable.wr(-1453178043), StringTable.wr(-1453177996), StringTable.wr(-1453178008), StringTable.wr(-1453178213), StringTable.wr(-1453178230), StringTable.wr(-1453178205), StringTable.wr(-1453178152), StringTable.wr(-1453178124), StringTable.wr(-1453178144), StringTable.wr(-1453178344), StringTable.wr(-1453178315), StringTable.wr(-1453178322), StringTable.wr(-1453178301), StringTable.wr(-1453178260), StringTable.wr(-1453177469), StringTable.wr(-1453177433), StringTable.wr(-1453177377), StringTable.wr(-1453177394) };
    /// <summary>
    /// Four keys that MovieData removes in wrapped form from the text for any file without the one
    /// extension it reads.
    /// </summary>
    public static string[] MovieKeys = new string[4] { StringTable.wr(-1453177369), StringTable.wr(-1453177582), StringTable.wr(-1453177586), StringTable.wr(-1453177538) };
    public static void AddFilesFromDialog(ListView LV) //Let you select files to add to the listview
    {
        OpenFileDialog ofd = new OpenFileDialog();
        ofd.Title = StringTable.wr(-1453167795);
        ofd.Filter = StringTable.wr(-1453175963);
        ofd.Multiselect = true;
        if (ofd.ShowDialog() == DialogResult.OK) //If user has selected the files
        {
            if (ofd.FileNames.Length > 0) //If the user has selected more than 0 files
            {
                foreach (string s in ofd.FileNames) //Loop throug every filename
                {
                    // Skips a path when an item already in the list reports the same value through
                    // GetOriginalPath(), so picking a file twice does not add it twice.
                    if (!IsListed(s, LV))
                    {
                        FileInfo file = new FileInfo(s);
                        // Icons are keyed by file name alone, so files with the same name in
                        // different folders share the first one's icon. IndexOfKey then gives the
                        // image index for the new item.
                        if (!LV.SmallImageList.Images.ContainsKey(Path.GetFileName(s)))
                            LV.SmallImageList.Images.Add(Path.GetFileName(s), Icon.ExtractAssociatedIcon(s));
                        FileListItem lvitem = new FileListItem(Path.GetFileName(s), FormatFileSize(file.Length), Path.GetDirectoryName(s), LV.SmallImageList.Images.IndexOfKey(Path.GetFileName(s))); //Creates the item
                        lvitem.Tag = s; //Add the tag
                        LV.Items.Add(lvitem); //Add the item to the listview     
                    }
                }
                AutoSizeColumns(LV);
            }
        }
    }

    /// <summary>
    /// Returns true as soon as an existing item matches the given path through GetOriginalPath(). It
    /// returns false for an empty list.
    /// </summary>
    private static bool IsListed(string s, ListView LV)
    {
        // The foreach casts each item to FileListItem, so every item in the list must be of that
        // type.
        foreach (FileListItem lv in LV.Items)
        {
            if (lv.GetOriginalPath() == s)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds dropped paths the same way AddFilesFromDialog adds chosen ones, skipping paths already
    /// listed. Paths that are not existing files, such as folders, are collected into one message
    /// shown after the loop, so a batch with bad entries still adds the good ones.
    /// </summary>
    public static void AddDroppedFiles(object[] files, ListView LV) //Add the specified filenames to the listview
    {
        // The error text starts at a fixed prefix, and the check after the loop compares against
        // the same string to tell whether any path failed.
        string errors = StringTable.wr(-1453166196);
        foreach (string filename in files)
        {
            if (File.Exists(filename)) //Verifies if it is an actual file
            {
                if (!IsListed(filename, LV))
                {
                    FileInfo file = new FileInfo(filename);
                    if (!LV.SmallImageList.Images.ContainsKey(Path.GetFileName(filename)))
                        LV.SmallImageList.Images.Add(Path.GetFileName(filename), Icon.ExtractAssociatedIcon(filename));
                    FileListItem lvitem = new FileListItem(Path.GetFileName(filename), FormatFileSize(file.Length), Path.GetDirectoryName(filename), LV.SmallImageList.Images.IndexOfKey(Path.GetFileName(filename))); //Creates the item
                    lvitem.Tag = filename; //Add the tag 
                    LV.Items.Add(lvitem); //Add the item to the listview       
                }
            }
            else if (!File.Exists(filename))
            {
                // Each missing path is followed by a fixed suffix string, which is also appended
                // once more before the message is shown.
                errors = errors + filename + StringTable.wr(-1453166276);
            }
        }
        if (errors != StringTable.wr(-1453166196)) //If errors
        {
            errors = errors + StringTable.wr(-1453166276);
            // Wraps the collected list in fixed text before and after.
            ShowError(StringTable.wr(-1453176175) + errors + StringTable.wr(-1453176160)); //Show error
        }

        AutoSizeColumns(LV);
    }

    /// <summary>
    /// Picks the largest unit the count reaches, with 1024 per step, and rounds to two decimals.
    /// For example, 1536 gives 1.5 with the KB suffix, 1048576 gives 1 with the MB suffix, and 1000
    /// stays in bytes. ToString uses the current culture's decimal separator.
    /// </summary>
    public static string FormatFileSize(long byteCount) //Converts bytes to string with a size suffix at the end
    {
        if (byteCount >= 1073741824) //GigaBytes
        {
            double num_gb = Math.Round((double)byteCount / 1024 / 1024 / 1024, 2);
            return num_gb.ToString() + StringTable.wr(-1453176120);
        }
        if (byteCount >= 1048576) //MegaBytes
        {
            double num_mb = Math.Round((double)byteCount / 1024 / 1024, 2);
            return num_mb.ToString() + StringTable.wr(-1453176078);
        }
        if (byteCount >= 1024) //KiloBytes
        {
            double num_kb = Math.Round((double)byteCount / 1024, 2);
            return num_kb.ToString() + StringTable.wr(-1453176092);
        }
        return byteCount.ToString() + StringTable.wr(-1453176082); //Bytes
    }

    /// <summary>
    /// With no items, the width is split evenly, so a 400 px list with four columns gets 98 px per
    /// column. With items, each column ends at the wider of its header width and its content width,
    /// so neither headers nor values are cut off. With no columns, neither loop runs.
    /// </summary>
    public static void AutoSizeColumns(ListView LV)
    {
        if (LV.Items.Count == 0)
        {
            for (int i = 0; i < LV.Columns.Count; i++)
            {
                LV.Columns[i].Width = LV.Width / LV.Columns.Count - 2; //Resize column header
            }
        }
        else
        {
            // Header widths are measured and saved first, because the content pass below replaces
            // them.
            LV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            int[] columWidths = new int[LV.Columns.Count];
            for (int i = 0; i < LV.Columns.Count; i++)
            {
                columWidths[i] = LV.Columns[i].Width; //Takes column width
            }
            LV.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent); //Autoresize columns
            for (int i = 0; i < LV.Columns.Count; i++)
            {
                if (LV.Columns[i].Width < columWidths[i]) //If auto width is smaller than the column width
                {
                    LV.Columns[i].Width = columWidths[i]; //Resizes back
                }
            }
        }
    }

    /// <summary>
    /// Appends the separator string that SplitUniqueTerms splits on and that
    /// ContainsBlockedTokensOrSeparator looks for, then focuses the box so typing continues there.
    /// </summary>
    public static void AppendSeparator(TextBox tb)
    {
        tb.AppendText(StringTable.wr(-1453167699)); //Add the separator
        tb.Focus(); //Set focus on the textbox
    }

    public static void SetControlsEnabled(Control[] cont, bool enabled)
    {
        foreach (Control c in cont)
        {
            if (enabled)
                c.Enabled = true; //Enable
            else
                c.Enabled = false; //Disable
        }
    }

    public static void ShowInfo(string s)
    {
        MessageBox.Show(s, StringTable.wr(-1453176302), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); //Show message
    }

    public static void ShowError(string s)
    {
        MessageBox.Show(s, StringTable.wr(-1453176308), MessageBoxButtons.OK, MessageBoxIcon.Hand); //Show message
    }

    /// <summary>
    /// Returns DialogResult.Yes or DialogResult.No from the two-button box for the caller to test.
    /// </summary>
    public static DialogResult AskYesNo(string s)
    {
        return MessageBox.Show(s, StringTable.wr(-1453176272), MessageBoxButtons.YesNo, MessageBoxIcon.Question); //Show message
    }

    /// <summary>
    /// Moves the item up by removing it and reinserting it one index earlier. The first item stays
    /// where it is, and the item must belong to LV.
    /// </summary>
    public static void MoveItemUp(ListViewItem item, ListView LV)
    {
        int index = LV.Items.IndexOf(item); //Take the index of the item
        if (index != 0) //If its not the first element 
        {
            LV.Items.Remove(item); //Remove
            LV.Items.Insert(index - 1, item); //Add
        }
    }

    /// <summary>
    /// Mirror of MoveItemUp: reinserts the item one index later and leaves the last item in place.
    /// </summary>
    public static void MoveItemDown(ListViewItem item, ListView LV)
    {
        int index = LV.Items.IndexOf(item); //Take the index of the item
        if (index != LV.Items.Count - 1) //If its not the last element 
        {
            LV.Items.Remove(item); //Remove
            LV.Items.Insert(index + 1, item); //Add
        }
    }

    public static void RemoveSelectedItems(ListView.SelectedListViewItemCollection remove_this, ListView LV)
    {
        foreach (ListViewItem lvitem in remove_this)
        {
            LV.Items.Remove(lvitem); //Remove each of the selected items
        }
    }

    public static void SetStatusText(string newtext, Color newcolor, ToolStripStatusLabel statuslabel)
    {
        statuslabel.Text = newtext;
        statuslabel.ForeColor = newcolor;
    }

    /// <summary>
    /// Returns true if the string contains any of eight fixed strings; StripTokensWithTooltip
    /// checks for and removes the same eight.
    /// </summary>
    public static bool ContainsBlockedTokens(string s)
    {
        if (s.Contains(StringTable.wr(-1453167622)) || s.Contains(StringTable.wr(-1453176287)) || s.Contains(StringTable.wr(-1453176279)) || s.Contains(StringTable.wr(-1453176239)) || s.Contains(StringTable.wr(-1453176231)) || s.Contains(StringTable.wr(-1453176255)) || s.Contains(StringTable.wr(-1453176247)) || s.Contains(StringTable.wr(-1453176207)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Checks the eight strings of ContainsBlockedTokens plus the separator string used by
    /// AppendSeparator and SplitUniqueTerms, for fields where the separator is not allowed either.
    /// </summary>
    public static bool ContainsBlockedTokensOrSeparator(string s)
    {
        if (s.Contains(StringTable.wr(-1453167622)) || s.Contains(StringTable.wr(-1453176287)) || s.Contains(StringTable.wr(-1453176279)) || s.Contains(StringTable.wr(-1453176239)) || s.Contains(StringTable.wr(-1453176231)) || s.Contains(StringTable.wr(-1453176255)) || s.Contains(StringTable.wr(-1453176247)) || s.Contains(StringTable.wr(-1453176207)) || s.Contains(StringTable.wr(-1453167699)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// If the box holds any of the eight blocked strings, removes every occurrence of each one and
    /// shows an info tooltip over the box for 10000 ms. Each call creates a new ToolTip.
    /// </summary>
    public static void StripTokensWithTooltip(TextBox tb)
    {
        if (tb.Text.Contains(StringTable.wr(-1453167622)) || tb.Text.Contains(StringTable.wr(-1453176287)) || tb.Text.Contains(StringTable.wr(-1453176279)) || tb.Text.Contains(StringTable.wr(-1453176239)) || tb.Text.Contains(StringTable.wr(-1453176231)) || tb.Text.Contains(StringTable.wr(-1453176255)) || tb.Text.Contains(StringTable.wr(-1453176247)) || tb.Text.Contains(StringTable.wr(-1453176207)))
        {
            ToolTip tt = new ToolTip();
            tt.ToolTipIcon = ToolTipIcon.Info;
            // Setting Text moves the caret, so its position is saved first, one step back and
            // clamped at 0. A caret at 5 returns to 4, and a caret at 0 stays at 0.
            int position = tb.SelectionStart - 1;
            if (position < 0)
                position = 0;
            tb.Text = tb.Text.Replace(StringTable.wr(-1453167622), string.Empty).Replace(StringTable.wr(-1453176287), string.Empty).Replace(StringTable.wr(-1453176279), string.Empty).Replace(StringTable.wr(-1453176239), string.Empty).Replace(StringTable.wr(-1453176231), string.Empty).Replace(StringTable.wr(-1453176255), string.Empty).Replace(StringTable.wr(-1453176247), string.Empty).Replace(StringTable.wr(-1453176207), string.Empty);
            tb.SelectionStart = position;
            tt.Show(StringTable.wr(-1453176199), tb, tb.Location, 10000);
        }
    }

    /// <summary>
    /// Same as StripTokensWithTooltip, but also removes the separator string and shows a different
    /// tooltip text.
    /// </summary>
    public static void StripTokensAndSeparatorWithTooltip(TextBox tb)
    {
        if (tb.Text.Contains(StringTable.wr(-1453167622)) || tb.Text.Contains(StringTable.wr(-1453176287)) || tb.Text.Contains(StringTable.wr(-1453176279)) || tb.Text.Contains(StringTable.wr(-1453176239)) || tb.Text.Contains(StringTable.wr(-1453176231)) || tb.Text.Contains(StringTable.wr(-1453176255)) || tb.Text.Contains(StringTable.wr(-1453176247)) || tb.Text.Contains(StringTable.wr(-1453176207)) || tb.Text.Contains(StringTable.wr(-1453167699)))
        {
            ToolTip tt = new ToolTip();
            tt.ToolTipIcon = ToolTipIcon.Info;
            int position = tb.SelectionStart - 1;
            if (position < 0)
                position = 0;
            tb.Text = tb.Text.Replace(StringTable.wr(-1453167622), string.Empty).Replace(StringTable.wr(-1453176287), string.Empty).Replace(StringTable.wr(-1453176279), string.Empty).Replace(StringTable.wr(-1453176239), string.Empty).Replace(StringTable.wr(-1453176231), string.Empty).Replace(StringTable.wr(-1453176255), string.Empty).Replace(StringTable.wr(-1453176247), string.Empty).Replace(StringTable.wr(-1453176207), string.Empty).Replace(StringTable.wr(-1453167699), string.Empty);
            tb.SelectionStart = position;
            tt.Show(StringTable.wr(-1453175300), tb, tb.Location, 10000);
        }
    }

    private static ToolStripStatusLabel statuslabel;
    /// <summary>
    /// Adds a suffix to the label and, after 3000 ms, resets it through ChangeStatus. Only the last
    /// label passed in is stored, and each call starts its own timer, which ChangeStatus disposes.
    /// </summary>
    public static void ShowTemporaryStatus(ToolStripStatusLabel sl)
    {
        statuslabel = sl;
        sl.Text = sl.Text + StringTable.wr(-1453175508); //Set status
        Timer tim = new Timer();
        tim.Interval = 3000;
        tim.Enabled = true;
        tim.Tick += new EventHandler(ChangeStatus);
    }

    /// <summary>
    /// Timer tick handler from ShowTemporaryStatus. It stops and disposes the timer that fired, so
    /// each timer acts once, then sets the stored label back to fixed text in black. With several
    /// timers pending, each one resets whichever label was stored last.
    /// </summary>
    static void ChangeStatus(object o, EventArgs e)
    {
        ((Timer)o).Enabled = false;
        ((Timer)o).Dispose();
        SetStatusText(StringTable.wr(-1453169852), Color.Black, statuslabel);
    }

    /// <summary>
    /// Splits s on the separator string and returns the terms in first-seen order without
    /// duplicates. When ignoreCase is set, the text is lowercased first.
    /// </summary>
    public static string[] SplitUniqueTerms(string s, bool ignoreCase)
    {
        if (ignoreCase)
            s = s.ToLower();
        string newstring = string.Empty;
        string[] separated = s.Split(new string[] { StringTable.wr(-1453167699) }, StringSplitOptions.RemoveEmptyEntries);
        // The first term goes in before the loop, so the loop finds it again and skips it.
        newstring = newstring + separated[0] + StringTable.wr(-1453167699);
        foreach (string word in separated)
        {
            // Both sides are wrapped in the separator so only whole terms match. With S as the
            // separator and terms a, ab, a: the text starts as aS; SabS is not in SaS, so ab is
            // added; SaS is found in SaSabS, so the second a is skipped, giving a and ab.
            if (!(StringTable.wr(-1453167699) + newstring).Contains(StringTable.wr(-1453167699) + word + StringTable.wr(-1453167699)))
                newstring = newstring + word + StringTable.wr(-1453167699);
        }
        // Trailing '|' characters are trimmed, and the split drops empty entries, so the final
        // separator leaves no empty term.
        return newstring.TrimEnd(new char[] { '|' }).Split(new string[] { StringTable.wr(-1453167699) }, StringSplitOptions.RemoveEmptyEntries);
    }

    /// <summary>
    /// Fills every key in s with data about filename and returns the result. File keys go first,
    /// then music, picture and movie keys. ResultText is cleared afterwards so no text carries over
    /// to the next call.
    /// </summary>
    public static string ExpandTemplate(string s, string filename)
    {
        ResultText = s;
        FileData(filename);
        MusicData(filename);
        PictureData(filename);
        MovieData(filename);
        s = ResultText;
        ResultText = string.Empty;
        return s;
    }

    /// <summary>
    /// Video keys are filled only for one extension. For any other file, the wrapped video keys
    /// are removed from the text.
    /// </summary>
    private static void MovieData(string filename)
    {
        if (Path.GetExtension(filename).ToLower() != StringTable.wr(-1453175469))
        {
            foreach (string tag in MovieKeys)
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453175484) + tag + StringTable.wr(-1453175473), string.Empty);
            }
            return;
        }

        // The reader is built only for the one extension. Every video key present gets empty text
        // when the reader reports errors.
        MovieHeaderReader mediafile = new MovieHeaderReader(filename);
        // Each check turns its key into the placeholder, which the branch then fills with either
        // the reader's value or empty text.
        if (check(StringTable.wr(-1453175434)))
        {
            if (!mediafile.HasErrors())
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), mediafile.GetFrameCount().ToString());
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
        if (check(StringTable.wr(-1453175447)))
        {
            if (!mediafile.HasErrors())
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), mediafile.GetFrameRate().ToString());
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
        if (check(StringTable.wr(-1453175679)))
        {
            if (!mediafile.HasErrors())
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), mediafile.GetFrameWidth().ToString());
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
        if (check(StringTable.wr(-1453175619)))
        {
            if (!mediafile.HasErrors())
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), mediafile.GetFrameHeight().ToString());
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
    }

    /// <summary>
    /// Loads Exif data first. If the constructor throws, every Exif key is removed in wrapped form
    /// and nothing else runs; otherwise each key present is swapped for the placeholder by check
    /// and filled with one value.
    /// </summary>
    private static void PictureData(string filename)
    {
        try
        {
            exifTags = new ExifTagCollection(filename);
        }
        catch
        {
            foreach (string tag in ExifTagKeys)
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453175484) + tag + StringTable.wr(-1453175473), string.Empty);
            }
            return;
        }

        // Height and width come from opening the image itself, which is disposed right after, not
        // from the Exif tags.
        if (check(StringTable.wr(-1453175640)))
        {
            using (Image img = Image.FromFile(filename))
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), img.Height.ToString()); //Image Height
            }
        }
        if (check(StringTable.wr(-1453175610)))
        {
            using (Image img = Image.FromFile(filename))
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), img.Width.ToString()); //Image Width
            }
        }
        // The numbers passed to ExifValue are Exif tag IDs, looked up in the collection loaded
        // above.
        if (check(StringTable.wr(-1453175555)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(270)); //Image Description
        }
        if (check(StringTable.wr(-1453175779)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(271)); //Equipment make
        }
        if (check(StringTable.wr(-1453175800)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(272)); //Equipment model
        }
        if (check(StringTable.wr(-1453175769)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(282)); //X Resolution
        }
        if (check(StringTable.wr(-1453175720)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(283)); //Y Resolution
        }
        if (check(StringTable.wr(-1453175683)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(305)); //Software used
        }
        if (check(StringTable.wr(-1453174891)))
        {
            // Every occurrence of one of the blocked strings is removed from the date value.
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(306).Replace(StringTable.wr(-1453176279), string.Empty)); //Image DateTime
        }
        if (check(StringTable.wr(-1453174899)))
        {
            // One of the blocked strings in the value is swapped for the same substitute FileData
            // uses in dates; MaxApertureValue and FNumber get the same treatment.
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(33434).Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879))); //ExposureTime
        }
        if (check(StringTable.wr(-1453174871)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(34850)); //ExposureProgram
        }
        if (check(StringTable.wr(-1453174834)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(34855)); //ISOSpeedRatings
        }
        if (check(StringTable.wr(-1453174801)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37121)); //ComponentsConfiguration
        }
        if (check(StringTable.wr(-1453174988)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37380)); //ExposureBiasValue
        }
        if (check(StringTable.wr(-1453174953)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37381).Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879))); //MaxApertureValue
        }
        if (check(StringTable.wr(-1453174921)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37383)); //MeteringMode
        }
        if (check(StringTable.wr(-1453174933)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37385)); //FlashMode
        }
        if (check(StringTable.wr(-1453175162)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(37386)); //Focal length
        }
        if (check(StringTable.wr(-1453175109)))
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), ExifValue(33437).Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879))); //FNumber
        }
    }

    /// <summary>
    /// Looks up the tag in the collection PictureData loaded and drops trailing spaces. It reads
    /// exifTags, so it must only run after a successful load.
    /// </summary>
    private static string ExifValue(int tag)
    {
        string s = exifTags[tag].Value;
        return s.TrimEnd(new char[] { ' ' });
    }

    /// <summary>
    /// Music tag keys: each key found is first swapped for the placeholder and then filled by
    /// Id3FrameText or Id3FramePresence.
    /// </summary>
    private static void MusicData(string filename)
    {
        // Each key present is turned into the placeholder, and then the frame with the paired tag
        // fills it. Keys absent from the text cause no file read.
        if (check(StringTable.wr(-1453175088)))
        {
            Id3FrameText(StringTable.wr(-1453175089), filename);
        }
        if (check(StringTable.wr(-1453175056)))
        {
            Id3FrameText(StringTable.wr(-1453175059), filename);
        }
        if (check(StringTable.wr(-1453175274)))
        {
            Id3FrameText(StringTable.wr(-1453175288), filename);
        }
        if (check(StringTable.wr(-1453175235)))
        {
            // This key reports only whether the frame exists, not its content.
            Id3FramePresence(StringTable.wr(-1453175204), filename);
        }
        if (check(StringTable.wr(-1453175231)))
        {
            Id3FrameText(StringTable.wr(-1453175171), filename);
        }
        if (check(StringTable.wr(-1453175194)))
        {
            Id3FrameText(StringTable.wr(-1453178478), filename);
        }
        if (check(StringTable.wr(-1453178489)))
        {
            Id3FrameText(StringTable.wr(-1453178436), filename);
        }
        if (check(StringTable.wr(-1453178463)))
        {
            Id3FrameText(StringTable.wr(-1453178403), filename);
        }
        if (check(StringTable.wr(-1453178426)))
        {
            Id3FrameText(StringTable.wr(-1453178382), filename);
        }
    }

    /// <summary>
    /// Fills the placeholder with the text of the first frame whose tag equals id3tag. Files with
    /// another extension, and any read error, give empty text.
    /// </summary>
    private static void Id3FrameText(string id3tag, string mp3file)
    {
        try
        {
            // The file is read again on every call, once per music key found in the text.
            if (Path.GetExtension(mp3file).ToLower() == StringTable.wr(-1453178663))
            {
                MP3File file = new MP3File();
                FrameModel frames = file.Read(mp3file);
                foreach (FrameBase frame in frames.Frames)
                {
                    if (frame.Tag == id3tag)
                    {
                        ResultText = ResultText.Replace(StringTable.wr(-1453167646), frame.ToString());
                        break;
                    }
                }
                // After a match the placeholder is already gone, so this line only clears it when
                // no frame matched.
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
        catch
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
        }
    }

    /// <summary>
    /// Like Id3FrameText, but puts one of two fixed strings in place of the placeholder, depending
    /// on whether a matching frame exists. Other extensions and read errors give empty text.
    /// </summary>
    private static void Id3FramePresence(string id3tag, string mp3file)
    {
        try
        {
            if (Path.GetExtension(mp3file).ToLower() == StringTable.wr(-1453178663))
            {
                MP3File file = new MP3File();
                FrameModel frames = file.Read(mp3file);
                foreach (FrameBase frame in frames.Frames)
                {
                    if (frame.Tag == id3tag)
                    {
                        ResultText = ResultText.Replace(StringTable.wr(-1453167646), StringTable.wr(-1453178686));
                        break;
                    }
                }
                // This line also runs after a match, but then no placeholder is left, so the
                // second string only appears when no frame matched.
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), StringTable.wr(-1453178636));
            }
            else
            {
                ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
            }
        }
        catch
        {
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), string.Empty);
        }
    }

    /// <summary>
    /// Fills file keys from the file system and the clock. Size keys are plain numbers without
    /// units, rounded to two decimals: 1536000 bytes gives 1536000, 1500, 1.46 and 0 for bytes, KB,
    /// MB and GB.
    /// </summary>
    private static void FileData(string filename)
    {
        if (check(StringTable.wr(-1453178393)))
        {
            // Two strings in the time text are replaced by one substitute; the creation, write and
            // access times below get the same treatment.
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), DateTime.Now.ToString().Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879)).Replace(StringTable.wr(-1453178605), StringTable.wr(-1453174879)));
        }
        if (check(StringTable.wr(-1453178597)))
        {
            FileInfo file = new FileInfo(filename);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), file.Length.ToString());
        }
        if (check(StringTable.wr(-1453178573)))
        {
            FileInfo file = new FileInfo(filename);
            double num_kb = Math.Round((double)file.Length / 1024, 2);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), num_kb.ToString());
        }
        if (check(StringTable.wr(-1453178583)))
        {
            FileInfo file = new FileInfo(filename);
            double num_mb = Math.Round((double)file.Length / 1024 / 1024, 2);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), num_mb.ToString());
        }
        if (check(StringTable.wr(-1453178553)))
        {
            FileInfo file = new FileInfo(filename);
            double num_gb = Math.Round((double)file.Length / 1024 / 1024 / 1024, 2);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), num_gb.ToString());
        }
        if (check(StringTable.wr(-1453178499)))
        {
            // Gives the name with its extension, without the directory.
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), Path.GetFileName(filename));
        }
        if (check(StringTable.wr(-1453178518)))
        {
            FileInfo file = new FileInfo(filename);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), file.CreationTime.ToString().Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879)).Replace(StringTable.wr(-1453178605), StringTable.wr(-1453174879)));
        }
        if (check(StringTable.wr(-1453178749)))
        {
            FileInfo file = new FileInfo(filename);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), file.LastWriteTime.ToString().Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879)).Replace(StringTable.wr(-1453178605), StringTable.wr(-1453174879)));
        }
        if (check(StringTable.wr(-1453178713)))
        {
            FileInfo file = new FileInfo(filename);
            ResultText = ResultText.Replace(StringTable.wr(-1453167646), file.LastAccessTime.ToString().Replace(StringTable.wr(-1453176287), StringTable.wr(-1453174879)).Replace(StringTable.wr(-1453178605), StringTable.wr(-1453174879)));
        }
    }

    /// <summary>
    /// If the key is present, replaces all its occurrences with the shared placeholder and returns
    /// true. The caller must fill the placeholder before the next check, or two keys would share
    /// it. Otherwise returns false and leaves the text alone.
    /// </summary>
    private static bool check(string tag)
    {
        if (ResultText.Contains(tag))
        {
            ResultText = ResultText.Replace(tag, StringTable.wr(-1453167646));
            return true;
        }
        return false;
    }
}
