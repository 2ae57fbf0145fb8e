using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the program's windows from a test: each window an action opens is answered in turn by a
/// timer on the test's thread, and the windows' fields and handlers are reached by name.
/// </summary>
static class Ui
{
    public static readonly string SettingsPath = Path.Combine(Application.StartupPath, "Settings.ini");

    /// <summary>
    /// Runs the action; each window it opens gets the next answer, which must close it.
    /// </summary>
    public static void Answer(Action action, params Action<Form>[] answers)
    {
        Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
        HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        using (Timer timer = new Timer())
        {
            timer.Interval = 100;
            timer.Tick += delegate
            {
                Form newest = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
                // Posted, not called: a timer does not tick again while its handler runs, and an
                // answer may open the next window.
                if (newest != null && newest.Visible && queue.Count > 0 && seen.Add(newest))
                    newest.BeginInvoke(queue.Dequeue(), newest);
            };
            timer.Start();
            action();
        }
        Assert.Empty(queue);
    }

    /// <summary>
    /// An answer for a message box: keeps its text and closes it.
    /// </summary>
    public static Action<Form> MessageBox(List<string> texts)
    {
        return box => { texts.Add(Field<string>(box, "msgbox_text")); box.Close(); };
    }

    /// <summary>
    /// An answer for a file dialog: types the path and confirms.
    /// </summary>
    public static Action<Form> PickFile(string path)
    {
        return form =>
        {
            object dialog = Field<object>(form, "owner");
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        };
    }

    public static T Field<T>(object target, string name)
    {
        for (Type type = target.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (field != null)
                return (T)field.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, name);
    }

    public static void Click(object form, string button)
    {
        Field<Button>(form, button).PerformClick();
    }

    /// <summary>
    /// Calls a menu item's or control's handler of the form by name.
    /// </summary>
    public static void Call(object target, string handler, EventArgs args = null)
    {
        target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, args ?? EventArgs.Empty });
    }

    /// <summary>
    /// Makes the named files, in subfolders where a name holds one, in a new temporary folder.
    /// </summary>
    public static string[] Files(params string[] names)
    {
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        return names.Select(name =>
        {
            string path = Path.Combine(folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, name);
            return path;
        }).ToArray();
    }

    public static DragEventArgs Drop(params string[] paths)
    {
        return new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
    }
}

/// <summary>
/// Restores the shipped settings file after each test, since the program writes to it.
/// </summary>
public abstract class SettingsRestored : IDisposable
{
    private readonly string saved = File.ReadAllText(Ui.SettingsPath);

    public void Dispose()
    {
        File.WriteAllText(Ui.SettingsPath, saved);
    }
}
