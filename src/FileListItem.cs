using System.IO;
using System.Windows.Forms;

/// <summary>
/// A row of the file list: Name | Size | New name | Folder. Tag holds the file's full path.
/// </summary>
public sealed class FileListItem : ListViewItem
{
    private string newPath;
    private bool valid;

    public FileListItem(string name, string size, string folder, int imageIndex)
        : base(new string[] { name, size, string.Empty, folder }, imageIndex)
    {
    }

    /// <summary>
    /// The original full path.
    /// </summary>
    public string GetOriginalPath()
    {
        return (string)Tag;
    }

    /// <summary>
    /// Keeps the new full path and shows its file name in the New name column.
    /// </summary>
    public void SetNewPath(string path)
    {
        newPath = path;
        SubItems[2].Text = Path.GetFileName(path);
    }

    public string GetNewPath()
    {
        return newPath;
    }

    public void SetValid(bool isValid)
    {
        valid = isValid;
    }

    public bool IsValid()
    {
        return valid;
    }
}
