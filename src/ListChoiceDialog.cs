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
    private Label label1;
    
    /// <summary>
    /// Resume button
    /// </summary>
    private Button button2;

    /// <summary>
    /// Save and unload button
    /// </summary>
    private Button button3;

    /// <summary>
    /// Cancel button
    /// </summary>
    private Button button1;

    /// <summary>
    /// ListView of last state of tree
    /// </summary>
    ListView lv_lastState;

    /// <summary>
    /// ListView of current state of tree
    /// </summary>
    ListView lv_currentState;
    #endregion

    #region Constructors
    /// <summary>
    /// Constructor of main class
    /// </summary>
    public ListChoiceDialog(ListView states, ListView current)
    {
        // format controls
        InitializeComponent();

        // set position
        WindowPositioner.ApplyPosition(this);

        // These lists are only used by the Resume handler, which passes them to
        // StateFiles.SaveListViews.
        this.lv_lastState = states;
        this.lv_currentState = current;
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
        this.label1 = new System.Windows.Forms.Label();
        this.button2 = new System.Windows.Forms.Button();
        this.button3 = new System.Windows.Forms.Button();
        this.button1 = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // label1
        // 
        this.label1.Location = new System.Drawing.Point(12, 9);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(182, 31);
        this.label1.TabIndex = 0;
        this.label1.Text = "Select what you want to do before cancel:";
        // 
        // button2
        // 
        this.button2.Image = ((System.Drawing.Image)(resources.GetObject("Unload_Resume.png")));
        this.button2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button2.Location = new System.Drawing.Point(12, 55);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(182, 44);
        this.button2.TabIndex = 1;
        this.button2.Text = "Resume";
        this.button2.UseVisualStyleBackColor = true;
        this.button2.MouseLeave += new System.EventHandler(this.button2_MouseLeave);
        this.button2.Click += new System.EventHandler(this.button2_Click);
        this.button2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button2_MouseMove);
        // 
        // button3
        // 
        this.button3.Image = ((System.Drawing.Image)(resources.GetObject("Unload_SaveAndContinue.png")));
        this.button3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button3.Location = new System.Drawing.Point(12, 105);
        this.button3.Name = "button3";
        this.button3.Size = new System.Drawing.Size(182, 44);
        this.button3.TabIndex = 1;
        this.button3.Text = "Save and unload";
        this.button3.UseVisualStyleBackColor = true;
        this.button3.MouseLeave += new System.EventHandler(this.button3_MouseLeave);
        this.button3.Click += new System.EventHandler(this.button3_Click);
        this.button3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button3_MouseMove);
        // 
        // button1
        // 
        this.button1.Image = ((System.Drawing.Image)(resources.GetObject("Unload_Cancel.png")));
        this.button1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.button1.Location = new System.Drawing.Point(12, 155);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(182, 44);
        this.button1.TabIndex = 1;
        this.button1.Text = "Cancel";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.MouseLeave += new System.EventHandler(this.button1_MouseLeave);
        this.button1.Click += new System.EventHandler(this.button1_Click);
        this.button1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.button1_MouseMove);
        // 
        // ListChoiceDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(207, 213);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.button3);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.label1);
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
    private void button2_Click(object sender, EventArgs e)
    {
        // Only this button saves the list state; Save and unload returns No, and Cancel returns
        // Cancel without writing anything.
        StateFiles.SaveListViews(lv_lastState, lv_currentState);

        // The caller decides what to do from this result: Yes for Resume, No for Save and unload,
        // Cancel to stay.
        this.DialogResult = DialogResult.Yes;
        this.Close();
    }

    /// <summary>
    /// Select save option and close the window
    /// </summary>
    private void button3_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.No;
        this.Close();
    }

    /// <summary>
    /// Select cancel option and close the window
    /// </summary>
    private void button1_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }

    /// <summary>
    /// Highlight resume button
    /// </summary>
    private void button2_MouseMove(object sender, MouseEventArgs e)
    {
        // MouseMove fires repeatedly while the pointer is over the button, so a new bold Font is
        // created on every move.
        button2.Font = new Font(button2.Font, FontStyle.Bold);
    }

    /// <summary>
    /// Unhighlight resume button
    /// </summary>
    private void button2_MouseLeave(object sender, EventArgs e)
    {
        button2.Font = new Font(button2.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Highlight save button
    /// </summary>
    private void button3_MouseMove(object sender, MouseEventArgs e)
    {
        button3.Font = new Font(button3.Font, FontStyle.Bold);
    }

    /// <summary>
    /// Unhighlight save button
    /// </summary>
    private void button3_MouseLeave(object sender, EventArgs e)
    {
        button3.Font = new Font(button3.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Unhighlight cancel button
    /// </summary>
    private void button1_MouseLeave(object sender, EventArgs e)
    {
        button1.Font = new Font(button1.Font, FontStyle.Regular);
    }

    /// <summary>
    /// Highlight cancel button
    /// </summary>
    private void button1_MouseMove(object sender, MouseEventArgs e)
    {
        button1.Font = new Font(button1.Font, FontStyle.Bold);
    }
    #endregion
}
