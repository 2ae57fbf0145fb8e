// Stand-in for the program's hidden text decoder: nothing is decoded, every text comes back empty.
public static class fg
{
    public static string dc(string text)
    {
        return string.Empty;
    }
}
