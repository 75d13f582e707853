using System;
using System.Net;
using System.Text;
using Settings = PlagiarismFinder.Properties.Settings;

internal static class LicenseManager
{
    private const int TrialLaunches = 10;
    private static readonly byte[] Seed = { 0x50, 0x46, 0x53 };

    /// <summary>
    /// Counts this launch, then asks the licence server about this machine's serial. Verbose: the
    /// server could not be reached. Enabled: the program runs as a trial, with Retries launches
    /// left.
    /// </summary>
    public static ScanOptions CheckLicense()
    {
        Settings.Default.LaunchCount++;
        Settings.Default.Save();
        var options = new ScanOptions { Enabled = true, Retries = TrialLaunches - Settings.Default.LaunchCount };
        byte[] serial = StreamXorCipher.Scramble(Seed, Encoding.UTF8.GetBytes(Environment.MachineName));
        try
        {
            var request = WebRequest.Create(Settings.Default.LicenseServerUrl + "?serial=" + BitConverter.ToString(serial).Replace("-", string.Empty));
            request.Timeout = 10000;
            request.GetResponse().Close();
        }
        catch (WebException e)
        {
            // A refusal is an answer, and the program stays a trial; no answer at all is Verbose.
            options.Verbose = e.Response == null;
        }
        return options;
    }
}
