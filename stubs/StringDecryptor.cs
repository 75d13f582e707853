// Stand-in for the program's hidden-string table, which is not in the sources. It decodes nothing:
// each id comes back as its own digits, so names and resource keys stay distinct.
using System.Globalization;

public static class StringDecryptor
{
    public static string DecodeString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
