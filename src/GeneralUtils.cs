using System.IO;
using System.Net.NetworkInformation;

internal static class GeneralUtils
{
    public static bool IsInternetConnectionAvailable()
    {
        return NetworkInterface.GetIsNetworkAvailable();
    }

    /// <summary>
    /// True when the file cannot be opened for exclusive reading.
    /// </summary>
    public static bool IsFileLocked(string filePath)
    {
        try
        {
            using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None))
            {
            }
            return false;
        }
        catch (IOException)
        {
            return true;
        }
    }
}
