/*
 * Recolors a control and, recursively, all its children. List views keep their colors, menu strips
 * get professional rendering and the main blue, buttons get a paler flat look, and other controls
 * get the main blue.
 */
using System.Windows.Forms;
using System.Drawing;

public sealed class ThemeApplier
{
    public static void ApplyTheme(Control control)
    {
        // Types are compared exactly, so a class derived from MenuStrip, ListView or Button is
        // treated like any other control.
        if (control.GetType() != typeof(MenuStrip) && control.GetType() != typeof(ListView))
        {
            control.BackColor = Color.FromArgb(158, 190, 245);
        }
        if (control.GetType() == typeof(MenuStrip))
        {
            ((MenuStrip)control).RenderMode = ToolStripRenderMode.Professional;
            ((MenuStrip)control).BackColor = Color.FromArgb(158, 190, 245);
        }
        if (control.GetType() == typeof(Button))
        {
            control.BackColor = Color.FromArgb(206, 222, 255);
            ((Button)control).FlatStyle = FlatStyle.Flat;
        }
        foreach (Control c in control.Controls)
        {
            ApplyTheme(c);
        }
    }
}
