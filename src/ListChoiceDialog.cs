using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Format of Exit dialog box that appears when files have not
/// been renamed, shows two options [Resume or Apply] it also shows
/// buttons to rename and continue or cancel unload and come back to
/// programm interface.
/// </summary>
public sealed class ListChoiceDialog : Form
{
    #region Variables
    /// <summary>
    /// container that stores required components
    /// </summary>
    private IContainer components;  //container

    /// <summary>
    /// Info for resume and save options
    /// </summary>
    private Label infoLabel;
    
    /// <summary>
    /// Resume button
    /// </summary>
    private Button resumeButton;

    /// <summary>
    /// Save and unload button
    /// </summary>
    private Button saveAndUnloadButton;

    /// <summary>
    /// Cancel button
    /// </summary>
    private Button cancelButton;

    /// <summary>
    /// The file list
    /// </summary>
    ListView lv_fileList;

    /// <summary>
    /// The rule list
    /// </summary>
    ListView lv_ruleList;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor of main class
    /// </summary>
    public ListChoiceDialog(ListView fileList, ListView ruleList)
    {
        // format controls
        InitializeComponent();

        // set position
        WindowPositioner.ApplyPosition(this);

        // These lists are only used by the Resume handler, which passes them to
        // StateFiles.SaveListViews.
        this.lv_fileList = fileList;
        this.lv_ruleList = ruleList;
    }
    #endregion

    #region Methods
    /// <summary>
    /// releases the components
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// settings of visual components
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListChoiceDialog));
        this.infoLabel = new System.Windows.Forms.Label();
        this.resumeButton = new System.Windows.Forms.Button();
        this.saveAndUnloadButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // infoLabel
        // 
        this.infoLabel.Location = new System.Drawing.Point(12, 9);
        this.infoLabel.Name = "label1";
        this.infoLabel.Size = new System.Drawing.Size(182, 31);
        this.infoLabel.TabIndex = 0;
        this.infoLabel.Text = "Select what you want to do before cancel:";
        // 
        // resumeButton
        // 
        this.resumeButton.Image = ((System.Drawing.Image)(resources.GetObject("Unload_Resume.png")));
        this.resumeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.resumeButton.Location = new System.Drawing.Point(12, 55);
        this.resumeButton.Name = "button2";
        this.resumeButton.Size = new System.Drawing.Size(182, 44);
        this.resumeButton.TabIndex = 1;
        this.resumeButton.Text = "Resume";
        this.resumeButton.UseVisualStyleBackColor = true;
        this.resumeButton.MouseLeave += new System.EventHandler(this.resumeButton_MouseLeave);
        this.resumeButton.Click += new System.EventHandler(this.resumeButton_Click);
        this.resumeButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resumeButton_MouseMove);
        // 
        // saveAndUnloadButton
        // 
        this.saveAndUnloadButton.Image = ((System.Drawing.Image)(resources.GetObject("Unload_SaveAndContinue.png")));
        this.saveAndUnloadButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.saveAndUnloadButton.Location = new System.Drawing.Point(12, 105);
        this.saveAndUnloadButton.Name = "button3";
        this.saveAndUnloadButton.Size = new System.Drawing.Size(182, 44);
        this.saveAndUnloadButton.TabIndex = 1;
        this.saveAndUnloadButton.Text = "Save and unload";
        this.saveAndUnloadButton.UseVisualStyleBackColor = true;
        this.saveAndUnloadButton.MouseLeave += new System.EventHandler(this.saveAndUnloadButton_MouseLeave);
        this.saveAndUnloadButton.Click += new System.EventHandler(this.saveAndUnloadButton_Click);
        this.saveAndUnloadButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.saveAndUnloadButton_MouseMove);
        // 
        // cancelButton
        // 
        this.cancelButton.Image = ((System.Drawing.Image)(resources.GetObject("Unload_Cancel.png")));
        this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.cancelButton.Location = new System.Drawing.Point(12, 155);
        this.cancelButton.Name = "button1";
        this.cancelButton.Size = new System.Drawing.Size(182, 44);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.MouseLeave += new System.EventHandler(this.cancelButton_MouseLeave);
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
        this.cancelButton.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cancelButton_MouseMove);
        // 
        // ListChoiceDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(207, 213);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.saveAndUnloadButton);
        this.Controls.Add(this.resumeButton);
        this.Controls.Add(this.infoLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "UnloadWindow";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Resume or Save states?";
        this.ResumeLayout(false);
    }
    #endregion

    #region EventHandlers
    /// <summary>
    /// Select resume option and close the window
    /// </summary>
    private void resumeButton_Click(object sender, EventArgs e)
    {
        // Only this button saves the list state; Save and unload returns No, and Cancel returns
        // Cancel without writing anything.
        StateFiles.SaveListViews(lv_fileList, lv_ruleList);

        // The caller decides what to do from this result: Yes for Resume, No for Save and unload,
        // Cancel to stay.
        this.DialogResult = DialogResult.Yes;
        this.Close();
    }

    /// <summary>
    /// Select save option and close the window
    /// </summary>
    private void saveAndUnloadButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.No;
        this.Close();
    }

    /// <summary>
    /// Select cancel option and close the window
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Highlight resume button
    /// </summary>
    private void resumeButton_MouseMove(object sender, MouseEventArgs e)
    {
        // MouseMove fires repeatedly while the pointer is over the button, so a new bold Font is
        // created on every move.
        resumeButton.Font = new Font(resumeButton.Font, FontStyle.Bold);
    }

    /// <summary>
    /// Unhighlight resume button
    /// </summary>
    private void resumeButton_MouseLeave(object sender, EventArgs e)
    {
        resumeButton.Font = new Font(resumeButton.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Highlight save button
    /// </summary>
    private void saveAndUnloadButton_MouseMove(object sender, MouseEventArgs e)
    {
        saveAndUnloadButton.Font = new Font(saveAndUnloadButton.Font, FontStyle.Bold);
    }

    /// <summary>
    /// Unhighlight save button
    /// </summary>
    private void saveAndUnloadButton_MouseLeave(object sender, EventArgs e)
    {
        saveAndUnloadButton.Font = new Font(saveAndUnloadButton.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Unhighlight cancel button
    /// </summary>
    private void cancelButton_MouseLeave(object sender, EventArgs e)
    {
        cancelButton.Font = new Font(cancelButton.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Highlight cancel button
    /// </summary>
    private void cancelButton_MouseMove(object sender, MouseEventArgs e)
    {
        cancelButton.Font = new Font(cancelButton.Font, FontStyle.Bold);
    }
    #endregion
}
