/*
 * Covers the program's start: the licence check against a local server that answers 403 to every
 * request, and the launch count kept in settings. It also covers storing and restoring the engine
 * boxes, the About window and the file-lock helper. Settings are reset before and after each test.
 * The server is torn down in Dispose, so a test can stop it early to make it unreachable.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Xunit;
using Settings = PlagiarismFinder.Properties.Settings;

public sealed class StartupTests : IDisposable
{
    private readonly LocalServer licenceServer;

    /// <summary>
    /// A licence server on this machine that refuses every request, as the stand-in does.
    /// </summary>
    public StartupTests()
    {
        Settings.Default.Reset();
        licenceServer = new LocalServer(context => context.Response.StatusCode = 403);
        // Every test points the licence address at this server.
        Settings.Default.LicenseServerUrl = licenceServer.Url;
    }

    public void Dispose()
    {
        licenceServer.Dispose();
        Settings.Default.Reset();
    }

    [Fact]
    public void StartShowsTheMainWindowWithTheLaunchesLeftInItsTitle()
    {
        Settings.Default.LaunchCount = 3;
        using (var window = new MainWindow())
        {
            string title = window.Form.Text;
            // Showing the form runs its start; the title changes once the licence answer is
            // handled.
            var dialogs = Dialogs.Answer(() =>
            {
                window.Form.Show();
                Ui.WaitUntil(() => window.Form.Text != title);
            });

            // A refusal from the server shows no message.
            Assert.Empty(dialogs);
            // The title gains two fixed pieces around the number 6, with the stored count at 3
            // before the start.
            Assert.Equal(title + StringDecryptor.DecodeString(-1377861178) + 6 + StringDecryptor.DecodeString(-1377861169), window.Form.Text);
            // The start adds one to the stored launch count.
            Assert.Equal(4, Settings.Default.LaunchCount);
        }
    }

    [Fact]
    public void StartClosesWhenTheLicenceServerCannotBeReached()
    {
        // With nothing listening, the request fails; the start shows one message and disposes the
        // window.
        licenceServer.Dispose();
        using (var window = new MainWindow())
        {
            var dialogs = Dialogs.Answer(() =>
            {
                window.Form.Show();
                Ui.WaitUntil(() => window.Form.IsDisposed);
            });

            Assert.Single(dialogs);
        }
    }

    [Fact]
    public void EveryLaunchIsCountedAndTheTrialGoesOn()
    {
        Settings.Default.LaunchCount = 8;

        // Each call counts a launch: Retries falls from 1 to 0 across the two calls, while both
        // stay enabled.
        var first = LicenseManager.CheckLicense();
        var second = LicenseManager.CheckLicense();

        Assert.True(first.Enabled && second.Enabled);
        Assert.False(first.Verbose || second.Verbose);
        Assert.Equal(1, first.Retries);
        Assert.Equal(0, second.Retries);
    }

    [Fact]
    public void GoogleBooksAndWikipediaBoxesAreStoredAndRestored()
    {
        using (var window = new MainWindow())
        {
            window.Get<KryptonCheckBox>("GoogleBooksCheckbox").Checked = false;
            window.Get<KryptonCheckBox>("WikipediaCheckbox").Checked = false;
            // StoreCheckMethod copies the boxes into settings, and RestoreCheckMethod copies them
            // back.
            window.Call("StoreCheckMethod");
            Assert.False(Settings.Default.useGbooks || Settings.Default.useWiki);

            Settings.Default.useWiki = true;
            // Only useWiki was set back to true, so only the Wikipedia box comes back ticked.
            window.Call("RestoreCheckMethod");
            Assert.True(window.Get<KryptonCheckBox>("WikipediaCheckbox").Checked);
            Assert.False(window.Get<KryptonCheckBox>("GoogleBooksCheckbox").Checked);
        }
    }

    [Fact]
    public void AboutWindowShowsTheAssemblysProductAndDescription()
    {
        using (var about = new AboutForm())
        {
            // The labels come from the assembly's product name and description.
            Assert.Equal("PlagiarismFinder", Private.Get<KryptonLabel>(about, "labelProductName").Text);
            Assert.StartsWith("Checks documents", Private.Get<TextBox>(about, "textBoxDescription").Text);
        }
    }

    [Fact]
    public void AFileOpenedElsewhereForWritingIsLocked()
    {
        string path = Path.GetTempFileName();
        // FileShare.None makes any other open fail, which IsFileLocked must report.
        using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
        {
            Assert.True(GeneralUtils.IsFileLocked(path));
        }
        // Once the stream is disposed, the file reads as free.
        Assert.False(GeneralUtils.IsFileLocked(path));
        File.Delete(path);
    }
}
