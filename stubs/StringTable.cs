// Stand-in for the program's hidden string table: nothing is decoded. Each id comes back as its
// own invariant decimal text, so distinct ids stay distinct keys for the code's comparisons.
using System.Globalization;

public static class StringTable
{
    public static string wr(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
