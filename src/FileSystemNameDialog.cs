/// <summary>
/// Holds the separator that joins several terms in one text box.
/// </summary>
public static class FileSystemNameDialog
{
    public static readonly string findSeparator = StringTable.wr(-1453167699);
}
