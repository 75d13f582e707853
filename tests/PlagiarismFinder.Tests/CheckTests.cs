/*
 * Drives full checks of pasted documents against a database index of test pages, then tests the
 * shingle and lookup helpers directly. Each test starts from reset settings and an index holding
 * only two test pages, Rivers under Google and Moon under Wikipedia, and removes the test pages
 * when it ends. Checks go through MainWindow.Check, which clicks Check, waits for the background
 * worker and returns the message boxes shown. Tests then assert on document status, percentages,
 * controls and the count of messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using PFSearch;
using Xunit;
using Settings = PlagiarismFinder.Properties.Settings;

/// <summary>
/// xUnit builds a new instance for each test, so the constructor and Dispose wrap every test.
/// </summary>
public sealed class CheckTests : IDisposable
{
    private const string Rivers = "Rivers carry water from the mountains down to the sea. Along the way they shape valleys.";
    private const string Moon = "The Moon is the only natural satellite of the Earth. It always shows us the same face.";
    // Six shingles of five words: the first two stand in Rivers, the next two in Moon.
    private const string Copied = "Rivers carry water from the mountains down to the sea. The Moon is the only natural satellite of the Earth. My cat sleeps all day long in the sun near the window.";

    public CheckTests()
    {
        // Reset first, so settings changed by an earlier test, such as autosave, do not carry
        // over.
        Settings.Default.Reset();
        // Clear removes only rows under Index.Site, so other rows in the index stay.
        Index.Clear();
        // The engine name stored with each page decides which ticked engine can return it, as the
        // lookup tests below show.
        Index.Add("rivers", "Google", Rivers);
        Index.Add("moon", "Wikipedia", Moon);
    }

    public void Dispose()
    {
        Index.Clear();
    }

    [Fact]
    public void FastCheckGivesTheMatchedShareAndEachSourceWithItsShare()
    {
        using (var window = MainWindow.With(Copied))
        {
            window.Check();

            var document = MainWindow.Documents[0];
            Assert.Equal(CheckStatus.CHECKED, document.CurrentStatus);
            // Copied has 32 words. Fast shingles of five take 30 of them and drop the last two, so
            // 4 of 6 shingles match: 66.7, expected as 67.
            Assert.Equal(67m, document.PlagiarismPercentage);
            // The addresses are compared sorted, since the order of the results is not fixed here.
            Assert.Equal(new[] { Index.Site + "moon", Index.Site + "rivers" }, document.SearchResult.Select(r => r.Url).OrderBy(u => u));
            // Each source holds two of the four matched shingles, so its expected 50 is a share of
            // the matched shingles, not of all six.
            Assert.All(document.SearchResult, r => Assert.Equal(50m, r.Percentage));
            Assert.Equal(100, document.CheckProgress);
            Assert.Equal(100, window.Get<ProgressBar>("_progressBar").Value);
            Assert.True(window.Get<KryptonButton>("_reportBtn").Enabled);
            // The default bar colour must not be fully transparent.
            Assert.NotEqual(0, PercentageBarColumn.DefaultBarColor.A);
            // A PercentageBarColumn rejects an image cell as its template with
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new PercentageBarColumn().CellTemplate = new DataGridViewImageCell());
        }
    }

    [Fact]
    public void CheckWritesTheReportIntoTheChosenFolderByItself()
    {
        // Folders from earlier runs are removed, so Single below finds only this run's file.
        foreach (var old in Directory.GetDirectories(Path.GetTempPath(), "tests-reports*"))
        {
            Directory.Delete(old, true);
        }
        // With autosave on, the check writes its PDF report without asking for a path.
        Settings.Default.autosaveReport = true;
        Settings.Default.autosaveReportFolder = Path.Combine(Path.GetTempPath(), "tests-reports");
        using (var window = MainWindow.With(Copied))
        {
            window.Check();
        }

        // The folder and file name are built from hidden pieces, so the report is found below it.
        var report = Directory.GetDirectories(Path.GetTempPath(), "tests-reports*")
            .SelectMany(folder => Directory.GetFiles(folder, "*", SearchOption.AllDirectories)).Single();
        using (var pdf = UglyToad.PdfPig.PdfDocument.Open(report))
        {
            // The report's first page carries the same 67% as the fast check above.
            Assert.Contains("67%", pdf.GetPage(1).Text);
        }
    }

    [Fact]
    public void ThoroughCheckRunsToItsEnd()
    {
        using (var window = MainWindow.With(Copied))
        {
            // In thorough mode only the final status and progress are asserted, not the
            // percentages.
            window.Get<KryptonRadioButton>("_thoroughCheckRadio").Checked = true;

            window.Check();

            Assert.Equal(CheckStatus.CHECKED, MainWindow.Documents[0].CurrentStatus);
            Assert.Equal(100, MainWindow.Documents[0].CheckProgress);
        }
    }

    [Fact]
    public void CheckWithEveryEngineUntickedWarnsAndDoesNothing()
    {
        using (var window = MainWindow.With(Copied))
        {
            // Unticking all six engine boxes leaves no engine to ask. Check then shows one message
            // and leaves the document unchecked.
            foreach (var box in new[] { "AskCheckbox", "BingCheckbox", "YahooCheckbox", "GoogleCheckbox", "GoogleBooksCheckbox", "WikipediaCheckbox" })
            {
                window.Get<KryptonCheckBox>(box).Checked = false;
            }

            Assert.Single(window.Check());
            Assert.Equal(CheckStatus.NOTCHECKED, MainWindow.Documents[0].CurrentStatus);
        }
    }

    [Fact]
    public void TrialChecksTheFirstDocumentOnlyAndOnceASession()
    {
        using (var window = MainWindow.With(Copied, Copied))
        {
            // The check starts at the first document, whichever is selected.
            window.Select(1);
            // This first check shows two message boxes, while only document 0 gets checked.
            Assert.Equal(2, window.Check().Count);
            Assert.Equal(CheckStatus.CHECKED, MainWindow.Documents[0].CurrentStatus);
            Assert.Equal(CheckStatus.NOTCHECKED, MainWindow.Documents[1].CurrentStatus);

            // A second check in the same window shows one message and checks nothing.
            window.Select(1);
            Assert.Single(window.Check());
            Assert.Equal(CheckStatus.NOTCHECKED, MainWindow.Documents[1].CurrentStatus);
        }
    }

    [Fact]
    public void CancelDuringTheFirstDocumentStopsBeforeTheNextAndIsReportedAsCancelled()
    {
        using (var window = MainWindow.With(Copied, Copied))
        {
            var cancelled = false;
            // RunWorkerCompleted reports whether the worker ended by cancellation, and the handler
            // keeps that flag.
            window.Get<BackgroundWorker>("_checkBackgroundWorker").RunWorkerCompleted += (sender, e) => cancelled = e.Cancelled;

            var messages = window.Check(() =>
            {
                // The worker waits on this thread to end the first document, so Cancel comes
                // while that document is being checked.
                Ui.WaitUntil(() => MainWindow.Documents[0].CurrentStatus != CheckStatus.NOTCHECKED);
                // Cancel lets the current document finish but stops the worker before document 1.
                window.Click("_cancelBtn_Click");
            });

            Assert.True(cancelled);
            // One message box is shown for the cancelled run.
            Assert.Single(messages);
            Assert.Equal(CheckStatus.CHECKED, MainWindow.Documents[0].CurrentStatus);
            Assert.Equal(CheckStatus.NOTCHECKED, MainWindow.Documents[1].CurrentStatus);
        }
    }

    [Fact]
    public void LookupTakesTheFirstPageOfATickedEngineHoldingTheWordsInOrder()
    {
        // Three pages hold the same four words. b-granite has other case and punctuation,
        // a-granite has them inside longer text, and 0-granite is stored under Yahoo, which is not
        // ticked below.
        Index.Add("b-granite", "Bing", "Quartz, PEBBLES and granite!");
        Index.Add("a-granite", "Bing", "the quartz pebbles and granite of the hills");
        Index.Add("0-granite", "Yahoo", "quartz pebbles and granite");
        // An empty restricted list leaves no address out.
        var criteria = new CheckCriteria { IsUsingBing = true, RestrictedUrls = new List<string>() };

        var results = new ResultShingleDbLookup().PerformLookup(
            new List<Shingle> { new Shingle("QUARTZ pebbles, and granite"), new Shingle("pebbles quartz and granite") }, criteria);

        // Both Bing pages hold the words, and a-granite is expected. The Yahoo page is passed
        // over, though its address sorts before both.
        Assert.Equal(Index.Site + "a-granite", results[0].src);
        Assert.Equal("Bing", results[0].enginename);
        // The matched word is the shingle text with its spaces removed, case and comma kept.
        Assert.Equal("QUARTZpebbles,andgranite", results[0].word);
        // The second shingle has its words out of order, so it matches no page: its word is empty
        // and its source null.
        Assert.Equal(string.Empty, results[1].word);
        Assert.Null(results[1].src);
    }

    [Fact]
    public void LookupLeavesOutIgnoredAddressesAndUntickedEngines()
    {
        // Only Google is ticked and the Rivers page is ignored. The Moon page is stored under
        // Wikipedia, so neither shingle can match.
        var criteria = new CheckCriteria { IsUsingGoogle = true, RestrictedUrls = new List<string> { Index.Site + "rivers" } };

        var results = new ResultShingleDbLookup().PerformLookup(
            new List<Shingle> { new Shingle("carry water from the mountains"), new Shingle("the only natural satellite of") }, criteria);

        Assert.All(results, r => Assert.Equal(string.Empty, r.word));
    }

    [Fact]
    public void FastShinglesFollowEachOtherAndThoroughOnesStartAtEveryWord()
    {
        // Fast mode: runs of spaces and the newline separate words alike, shingles do not overlap,
        // and the leftover e is dropped.
        Assert.Equal(new[] { "a b", "c d" }, TextUtils.GetShinglesByCriteria(true, 2, " a  b\nc d e").Select(s => s.text));
        // Thorough mode: one shingle starts at each word that still has a full shingle after it,
        // so five words give four.
        Assert.Equal(new[] { "a b", "b c", "c d", "d e" }, TextUtils.GetShinglesByCriteria(false, 2, "a b c d e").Select(s => s.text));
        // Two words cannot fill a five-word shingle, so none is made.
        Assert.Empty(TextUtils.GetShinglesByCriteria(true, 5, "too short"));
    }

    [Fact]
    public void DataLoadKeepsEachShingleOnceAndSplitListCutsParts()
    {
        // Size one gives five shingles: x, y, x, z, y.
        var shingles = TextUtils.GetShinglesByCriteria(true, 1, "x y x z y");

        // Repeats are dropped and the first order is kept.
        Assert.Equal(new[] { "x", "y", "z" }, TextUtils.GetShinglesForDataLoad(shingles).Select(s => s.text));
        // Cut into parts of two, the five shingles split as 2, 2 and the remaining 1.
        Assert.Equal(new[] { 2, 2, 1 }, TextUtils.SplitList(shingles, 2).Select(part => part.Count));
    }
}
