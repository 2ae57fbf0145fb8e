using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// The main window: the file list, the rule list and the menus.
/// </summary>
public sealed class MainForm : Form
{
    /// <summary>
    /// This is null until Preview is clicked or RenameFiles builds one. RenameFiles resets it to
    /// null afterwards.
    /// </summary>
    private RenamePreviewBuilder preview;

    /// <summary>
    /// True while files are listed that were not renamed since they were added.
    /// </summary>
    private bool filesPending;

    public MainForm()
    {
        InitializeComponent();
        // One Add entry is created per RulesType value, in declaration order. An underscore shows
        // as a space, so Change_Case appears as "Change Case". The Tag carries the value back to
        // AddRule_Click.
        foreach (RuleDialogLauncher.RulesType type in Enum.GetValues(typeof(RuleDialogLauncher.RulesType)))
        {
            ToolStripMenuItem item = new ToolStripMenuItem(type.ToString().Replace('_', ' '), null, new EventHandler(AddRule_Click));
            item.Tag = type;
            m_addRuleMenuItem.DropDownItems.Add(item);
        }
    }

    private void MainForm_Load(object sender, EventArgs e)
    {
        SettingsFile settings = new SettingsFile();
        WindowPositioner.LoadPositionSettings(settings);
        m_darkMenuItem.Checked = settings.GetInterfaceDark();
        // The theme is applied only when dark is set. Otherwise the designer colours stay.
        if (settings.GetInterfaceDark())
            ThemeApplier.ApplyTheme(this);
        // The stored values hold "x,y" and "width,height"; for example "100,200" gives Location
        // (100, 200). int.Parse throws on a malformed or missing part.
        string[] location = settings.GetFirstSection()["PositionX"].ToString().Split(',');
        string[] size = settings.GetFirstSection()["Size"].ToString().Split(',');
        Location = new Point(int.Parse(location[0]), int.Parse(location[1]));
        Size = new Size(int.Parse(size[0]), int.Parse(size[1]));
    }

    /// <summary>
    /// With unrenamed files listed, the exit dialog decides: Resume (it saves both lists) closes,
    /// Save and unload renames and closes, Cancel stays.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        // The exit dialog appears only when unrenamed files are still listed.
        if (filesPending && m_fileList.Items.Count > 0)
        {
            DialogResult result = new ListChoiceDialog(m_fileList, m_ruleList).ShowDialog(this);
            if (result == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            // No stands for Save and unload: the files are renamed before the form closes.
            if (result == DialogResult.No)
                RenameFiles();
        }
        // Bounds are stored only for a normal window, so a minimized or maximized size is never
        // saved.
        if (WindowState == FormWindowState.Normal)
        {
            SettingsFile.SetLocation(Location);
            SettingsFile.SetSize(Size);
        }
    }

    private void AddFiles(object[] paths)
    {
        AppHelpers.AddDroppedFiles(paths, m_fileList);
        // Any addition marks the list as pending, even if nothing new was added.
        filesPending = true;
    }

    private void m_fileList_DragEnter(object sender, DragEventArgs e)
    {
        // Only file drops get the Copy effect. Other data leaves the effect at None, so no drop
        // follows.
        if (e.Data.GetDataPresent(DataFormats.FileDrop))
            e.Effect = DragDropEffects.Copy;
    }

    private void m_fileList_DragDrop(object sender, DragEventArgs e)
    {
        // FileDrop data is a string[]. Array covariance lets it be cast to object[].
        AddFiles((object[])e.Data.GetData(DataFormats.FileDrop));
    }

    private void m_addFilesMenuItem_Click(object sender, EventArgs e)
    {
        AppHelpers.AddFilesFromDialog(m_fileList);
        filesPending = true;
    }

    private void m_removeFilesMenuItem_Click(object sender, EventArgs e)
    {
        AppHelpers.RemoveSelectedItems(m_fileList.SelectedItems, m_fileList);
    }

    private void m_fileUpMenuItem_Click(object sender, EventArgs e)
    {
        MoveSelected(m_fileList, true);
    }

    private void m_fileDownMenuItem_Click(object sender, EventArgs e)
    {
        MoveSelected(m_fileList, false);
    }

    private void m_saveFilesMenuItem_Click(object sender, EventArgs e)
    {
        object[] paths = new object[m_fileList.Items.Count];
        for (int i = 0; i < paths.Length; i++)
        {
            // Tag holds the file's current full path, which RenameFiles updates after a move.
            paths[i] = m_fileList.Items[i].Tag;
        }
        StateFiles.SaveSnapshot(paths);
    }

    /// <summary>
    /// A folder among the loaded entries adds its files, and its subfolders' files when the
    /// dialog's box is checked.
    /// </summary>
    private void m_loadFilesMenuItem_Click(object sender, EventArgs e)
    {
        LoadDialog dialog = new LoadDialog();
        dialog.ShowDialog(this);
        // A null result adds nothing.
        if (dialog.GetLoadedItems() == null)
            return;
        List<object> paths = new List<object>();
        foreach (object entry in dialog.GetLoadedItems())
        {
            // Entries that are not existing folders, including missing paths, are added as they
            // are.
            if (Directory.Exists(entry.ToString()))
                paths.AddRange(Directory.GetFiles(entry.ToString(), "*", dialog.GetIncludeSubFolders() ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly));
            else
                paths.Add(entry);
        }
        AddFiles(paths.ToArray());
    }

    private void m_saveSessionMenuItem_Click(object sender, EventArgs e)
    {
        StateFiles.SaveListViews(m_fileList, m_ruleList);
    }

    private void m_loadSessionMenuItem_Click(object sender, EventArgs e)
    {
        StateFiles.LoadListViews(m_fileList, m_ruleList);
        filesPending = true;
    }

    private void m_exitMenuItem_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void AddRule_Click(object sender, EventArgs e)
    {
        // The sender's Tag is the RulesType stored when the menu was built.
        RuleItemBuilder.AddRuleItem(RuleDialogLauncher.RunRule((RuleDialogLauncher.RulesType)((ToolStripItem)sender).Tag), m_ruleList);
    }

    /// <summary>
    /// Opens the selected Replace, Change case or Extension rule in its dialog; on Ok the new
    /// settings take its row's place.
    /// </summary>
    private void m_editRuleMenuItem_Click(object sender, EventArgs e)
    {
        // Only the first selected rule is edited.
        if (m_ruleList.SelectedItems.Count == 0)
            return;
        ItemRecord rule = (ItemRecord)m_ruleList.SelectedItems[0];
        object settings = null;
        if (rule.GetRuleType() == RuleDialogLauncher.RulesType.Replace)
        {
            ReplaceDialog dialog = new ReplaceDialog((ReplaceOptions)rule.GetSettings());
            if (dialog.ShowDialog(this) == DialogResult.OK)
                settings = dialog.GetResult();
        }
        else if (rule.GetRuleType() == RuleDialogLauncher.RulesType.Change_Case)
        {
            CaseOptionsForm dialog = new CaseOptionsForm((CaseSettings)rule.GetSettings());
            if (dialog.ShowDialog(this) == DialogResult.OK)
                settings = dialog.Result;
        }
        else if (rule.GetRuleType() == RuleDialogLauncher.RulesType.Extension)
        {
            EditItemDialog dialog = new EditItemDialog((PrefixedLabel)rule.GetSettings());
            if (dialog.ShowDialog(this) == DialogResult.OK)
                settings = dialog.GetResult();
        }
        // settings stays null on Cancel and for every other rule type, so the row is left
        // untouched.
        if (settings != null)
        {
            // The index is captured before the list changes. AddRuleItem appends the new row at
            // the end, so it is taken from there, given the old checked state, and moved. For
            // example, with the rule at index 1 of 3 rows: the append makes 4 rows, removing both
            // rows leaves 2, and inserting at 1 puts the edit back in place.
            int index = rule.Index;
            RuleItemBuilder.AddRuleItem(settings, m_ruleList);
            ListViewItem edited = m_ruleList.Items[m_ruleList.Items.Count - 1];
            edited.Checked = rule.Checked;
            m_ruleList.Items.Remove(edited);
            m_ruleList.Items.Remove(rule);
            m_ruleList.Items.Insert(index, edited);
        }
    }

    private void m_removeRuleMenuItem_Click(object sender, EventArgs e)
    {
        AppHelpers.RemoveSelectedItems(m_ruleList.SelectedItems, m_ruleList);
    }

    private void m_ruleUpMenuItem_Click(object sender, EventArgs e)
    {
        MoveSelected(m_ruleList, true);
    }

    private void m_ruleDownMenuItem_Click(object sender, EventArgs e)
    {
        MoveSelected(m_ruleList, false);
    }

    private void m_saveRulesMenuItem_Click(object sender, EventArgs e)
    {
        object[] rules = new object[m_ruleList.Items.Count];
        for (int i = 0; i < rules.Length; i++)
        {
            // Only each rule's settings are saved; the checked state is not.
            rules[i] = ((ItemRecord)m_ruleList.Items[i]).GetSettings();
        }
        StateFiles.SaveArray(rules);
    }

    private void m_loadRulesMenuItem_Click(object sender, EventArgs e)
    {
        object[] rules = StateFiles.LoadArray();
        // Loaded rules are appended after the existing ones. A null result loads nothing.
        if (rules == null)
            return;
        foreach (object rule in rules)
        {
            RuleItemBuilder.AddRuleItem(rule, m_ruleList);
        }
    }

    private void m_previewMenuItem_Click(object sender, EventArgs e)
    {
        // Each preview replaces the previous one. RenameFiles uses the last one built.
        preview = new RenamePreviewBuilder(m_fileList, m_ruleList, m_progressBar, m_statusLabel);
    }

    private void m_renameMenuItem_Click(object sender, EventArgs e)
    {
        RenameFiles();
        // bool.Parse throws unless the stored value is "True" or "False" in any case. RenameFiles
        // has cleared filesPending, so Close skips the exit dialog.
        if (bool.Parse(new SettingsFile().GetFirstSection()["AutoExit"].ToString()))
            Close();
    }

    /// <summary>
    /// Moves each file that the last preview left valid, and whose new path differs, to its new
    /// path, and logs each rename and each failure. Without a preview one is made first.
    /// </summary>
    private void RenameFiles()
    {
        if (preview == null)
            preview = new RenamePreviewBuilder(m_fileList, m_ruleList, m_progressBar, m_statusLabel);
        LogWriter log = new LogWriter();
        foreach (string result in preview.GetResults())
        {
            // Each result holds two paths split on a string-table separator: paths[0] is the new
            // path and paths[1] is the original.
            string[] paths = result.Split(new string[] { StringTable.wr(-1453167699) }, StringSplitOptions.RemoveEmptyEntries);
            // Every result scans the whole file list, so the cost grows as results times files.
            foreach (FileListItem item in m_fileList.Items)
            {
                // Rows are matched by original path. Invalid rows and unchanged names are skipped.
                if (item.GetOriginalPath() == paths[1] && item.IsValid() && paths[0] != paths[1])
                {
                    try
                    {
                        // File.Move throws if the destination already exists. The failure is
                        // logged, and the loop continues with the next file.
                        File.Move(paths[1], paths[0]);
                        log.WriteInfo(paths[1], Path.GetFileName(paths[0]));
                        // The row is updated only after a successful move. SubItems[3] is the
                        // Folder column, and Tag takes the new path.
                        item.Text = Path.GetFileName(paths[0]);
                        item.SubItems[3].Text = Path.GetDirectoryName(paths[0]);
                        item.Tag = paths[0];
                    }
                    catch (Exception ex)
                    {
                        log.WriteError(paths[1], ex.Message);
                    }
                }
            }
        }
        log.WriteFooterAndClose();
        AppHelpers.AutoSizeColumns(m_fileList);
        // The preview is cleared because the renamed rows no longer match it. The next rename
        // builds a fresh one.
        preview = null;
        // This is cleared even if some moves failed.
        filesPending = false;
    }

    private void m_optionsMenuItem_Click(object sender, EventArgs e)
    {
        new SettingsForm().ShowDialog(this);
    }

    private void m_updatesMenuItem_Click(object sender, EventArgs e)
    {
        new UpdateChecker();
    }

    private void m_darkMenuItem_Click(object sender, EventArgs e)
    {
        // The stored value is the negation of the current check, written before the check flips,
        // so the two stay in step. Turning dark off only stores the setting; the shown colours are
        // not reverted here.
        new SettingsFile().SetInterfaceDark(!m_darkMenuItem.Checked);
        m_darkMenuItem.Checked = !m_darkMenuItem.Checked;
        if (m_darkMenuItem.Checked)
            ThemeApplier.ApplyTheme(this);
    }

    private void m_aboutMenuItem_Click(object sender, EventArgs e)
    {
        new AboutForm().ShowDialog(this);
    }

    private static void MoveSelected(ListView list, bool up)
    {
        if (list.SelectedItems.Count == 0)
            return;
        // Only the first selected item moves.
        if (up)
            AppHelpers.MoveItemUp(list.SelectedItems[0], list);
        else
            AppHelpers.MoveItemDown(list.SelectedItems[0], list);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;

    private MenuStrip m_menuStrip;
    private ToolStripMenuItem m_fileMenu;
    private ToolStripMenuItem m_rulesMenu;
    private ToolStripMenuItem m_addRuleMenuItem;
    private ToolStripMenuItem m_previewMenuItem;
    private ToolStripMenuItem m_renameMenuItem;
    private ToolStripMenuItem m_toolsMenu;
    private ToolStripMenuItem m_darkMenuItem;
    private ToolStripMenuItem m_helpMenu;
    private ListView m_fileList;
    private ColumnHeader m_nameColumn;
    private ColumnHeader m_sizeColumn;
    private ColumnHeader m_newNameColumn;
    private ColumnHeader m_folderColumn;
    private ImageList m_fileImages;
    private ListView m_ruleList;
    private ColumnHeader m_ruleColumn;
    private ColumnHeader m_descriptionColumn;
    private StatusStrip m_statusStrip;
    private ToolStripStatusLabel m_statusLabel;
    private ToolStripProgressBar m_progressBar;

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.m_menuStrip = new System.Windows.Forms.MenuStrip();
        this.m_fileMenu = new System.Windows.Forms.ToolStripMenuItem("File");
        this.m_rulesMenu = new System.Windows.Forms.ToolStripMenuItem("Rules");
        this.m_addRuleMenuItem = new System.Windows.Forms.ToolStripMenuItem("Add");
        this.m_previewMenuItem = new System.Windows.Forms.ToolStripMenuItem("Preview", null, new System.EventHandler(this.m_previewMenuItem_Click));
        this.m_renameMenuItem = new System.Windows.Forms.ToolStripMenuItem("Rename", null, new System.EventHandler(this.m_renameMenuItem_Click));
        this.m_toolsMenu = new System.Windows.Forms.ToolStripMenuItem("Tools");
        this.m_darkMenuItem = new System.Windows.Forms.ToolStripMenuItem("Dark Interface", null, new System.EventHandler(this.m_darkMenuItem_Click));
        this.m_helpMenu = new System.Windows.Forms.ToolStripMenuItem("Help");
        this.m_fileList = new System.Windows.Forms.ListView();
        this.m_nameColumn = new System.Windows.Forms.ColumnHeader();
        this.m_sizeColumn = new System.Windows.Forms.ColumnHeader();
        this.m_newNameColumn = new System.Windows.Forms.ColumnHeader();
        this.m_folderColumn = new System.Windows.Forms.ColumnHeader();
        this.m_fileImages = new System.Windows.Forms.ImageList(this.components);
        this.m_ruleList = new System.Windows.Forms.ListView();
        this.m_ruleColumn = new System.Windows.Forms.ColumnHeader();
        this.m_descriptionColumn = new System.Windows.Forms.ColumnHeader();
        this.m_statusStrip = new System.Windows.Forms.StatusStrip();
        this.m_statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        this.m_progressBar = new System.Windows.Forms.ToolStripProgressBar();
        this.m_menuStrip.SuspendLayout();
        this.m_statusStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_menuStrip
        // 
        this.m_menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_fileMenu,
            this.m_rulesMenu,
            this.m_previewMenuItem,
            this.m_renameMenuItem,
            this.m_toolsMenu,
            this.m_helpMenu});
        this.m_menuStrip.Name = "m_menuStrip";
        // 
        // m_fileMenu
        // 
        this.m_fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripMenuItem("Add Files...", null, new System.EventHandler(this.m_addFilesMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Remove", null, new System.EventHandler(this.m_removeFilesMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Move Up", null, new System.EventHandler(this.m_fileUpMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Move Down", null, new System.EventHandler(this.m_fileDownMenuItem_Click)),
            new System.Windows.Forms.ToolStripSeparator(),
            new System.Windows.Forms.ToolStripMenuItem("Save File List...", null, new System.EventHandler(this.m_saveFilesMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Load File List...", null, new System.EventHandler(this.m_loadFilesMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Save Session...", null, new System.EventHandler(this.m_saveSessionMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Load Session...", null, new System.EventHandler(this.m_loadSessionMenuItem_Click)),
            new System.Windows.Forms.ToolStripSeparator(),
            new System.Windows.Forms.ToolStripMenuItem("Exit", null, new System.EventHandler(this.m_exitMenuItem_Click))});
        // 
        // m_rulesMenu
        // 
        this.m_rulesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_addRuleMenuItem,
            new System.Windows.Forms.ToolStripMenuItem("Edit...", null, new System.EventHandler(this.m_editRuleMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Remove", null, new System.EventHandler(this.m_removeRuleMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Move Up", null, new System.EventHandler(this.m_ruleUpMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Move Down", null, new System.EventHandler(this.m_ruleDownMenuItem_Click)),
            new System.Windows.Forms.ToolStripSeparator(),
            new System.Windows.Forms.ToolStripMenuItem("Save Rules...", null, new System.EventHandler(this.m_saveRulesMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Load Rules...", null, new System.EventHandler(this.m_loadRulesMenuItem_Click))});
        // 
        // m_toolsMenu
        // 
        this.m_toolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripMenuItem("Options...", null, new System.EventHandler(this.m_optionsMenuItem_Click)),
            new System.Windows.Forms.ToolStripMenuItem("Check for Updates", null, new System.EventHandler(this.m_updatesMenuItem_Click)),
            this.m_darkMenuItem});
        // 
        // m_helpMenu
        // 
        this.m_helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripMenuItem("About...", null, new System.EventHandler(this.m_aboutMenuItem_Click))});
        // 
        // m_fileList
        // 
        this.m_fileList.AllowDrop = true;
        this.m_fileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_nameColumn,
            this.m_sizeColumn,
            this.m_newNameColumn,
            this.m_folderColumn});
        this.m_fileList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.m_fileList.FullRowSelect = true;
        this.m_fileList.Name = "m_fileList";
        this.m_fileList.SmallImageList = this.m_fileImages;
        this.m_fileList.TabIndex = 0;
        this.m_fileList.View = System.Windows.Forms.View.Details;
        this.m_fileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_fileList_DragDrop);
        this.m_fileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_fileList_DragEnter);
        this.m_nameColumn.Text = "Name";
        this.m_sizeColumn.Text = "Size";
        this.m_newNameColumn.Text = "New name";
        this.m_folderColumn.Text = "Folder";
        // 
        // m_ruleList
        // 
        this.m_ruleList.CheckBoxes = true;
        this.m_ruleList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_ruleColumn,
            this.m_descriptionColumn});
        this.m_ruleList.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.m_ruleList.FullRowSelect = true;
        this.m_ruleList.Name = "m_ruleList";
        this.m_ruleList.Size = new System.Drawing.Size(784, 150);
        this.m_ruleList.TabIndex = 1;
        this.m_ruleList.View = System.Windows.Forms.View.Details;
        this.m_ruleList.DoubleClick += new System.EventHandler(this.m_editRuleMenuItem_Click);
        this.m_ruleColumn.Text = "Rule";
        this.m_descriptionColumn.Text = "Description";
        // 
        // m_statusStrip
        // 
        this.m_statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_statusLabel,
            this.m_progressBar});
        this.m_statusStrip.Name = "m_statusStrip";
        // 
        // MainForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(784, 461);
        this.Controls.Add(this.m_fileList);
        this.Controls.Add(this.m_ruleList);
        this.Controls.Add(this.m_statusStrip);
        this.Controls.Add(this.m_menuStrip);
        this.MainMenuStrip = this.m_menuStrip;
        this.Name = "MainForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "File Renamer";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new System.EventHandler(this.MainForm_Load);
        this.m_menuStrip.ResumeLayout(false);
        this.m_menuStrip.PerformLayout();
        this.m_statusStrip.ResumeLayout(false);
        this.m_statusStrip.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
