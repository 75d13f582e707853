/*
 * Builds the report window for one checked document with three sources, then tests what it shows
 * and what it exports. The shared document has an overall 45% and sources at 60, 37 and 3 percent,
 * one given without its scheme. The tests can then see that address completed, the smallest source
 * folded into Others and the chart drawn into the PDF.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ComponentFactory.Krypton.Toolkit;
using PFSearch;
using UglyToad.PdfPig;
using Xunit;

public sealed class ReportTests
{
    private static Document CheckedDocument()
    {
        var criteria = new CheckCriteria();
        var results = new List<PlagiarismSearchResultData>
        {
            new PlagiarismSearchResultData("http://tests.example/g", "one", "Google", criteria) { Percentage = 60m },
            new PlagiarismSearchResultData("tests.example/w", "two", "Wikipedia", criteria) { Percentage = 37m },
            new PlagiarismSearchResultData("http://tests.example/b", "three", "Bing", criteria) { Percentage = 3m }
        };
        // Only the path, extension, overall percentage and results are set; the report takes the
        // file name from the path.
        return new Document { FilePath = "/tmp/essay.docx", FileExtension = ".docx", PlagiarismPercentage = 45m, SearchResult = results };
    }

    [Fact]
    public void ReportShowsThePercentageInItsBandTheTotalsAndASliceASource()
    {
        using (var report = new PlagiarismReportForm(CheckedDocument()))
        {
            var percentage = Private.Get<KryptonLabel>(report, "percentageLabel");
            Assert.Equal("45%", percentage.Text);
            // 45 falls in the band drawn orange.
            Assert.Equal(Color.Orange, percentage.StateNormal.ShortText.Color1);
            Assert.Equal("essay.docx", Private.Get<KryptonLabel>(report, "fileName").Text);
            Assert.Equal("3", Private.Get<KryptonLabel>(report, "urlLabel").Text);
            Assert.Equal("60%", Private.Get<KryptonLabel>(report, "googlePercentage").Text);
            // 40% matches both 37 + 3 and 100 - 60, so this data does not tell those two apart.
            Assert.Equal("40%", Private.Get<KryptonLabel>(report, "kryptonLabel3").Text);

            var slices = Private.Get<Chart>(report, "chart1").Series[0].Points;
            Assert.Equal(new[] { "http://tests.example/g", "http://tests.example/w", strings.Others }, slices.Select(p => p.Label));
            Assert.Equal(3d, slices[2].YValues[0]);

            // The details button adds a grid that lists every source, Bing included.
            Private.Call(report, "kryptonButton1_Click", null, EventArgs.Empty);
            var details = Ui.Find<KryptonDataGridView>(report);
            // The grid's blank new row is skipped.
            Assert.Equal(new[] { "http://tests.example/g", "http://tests.example/w", "http://tests.example/b" }, details.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            Assert.IsType<DataGridViewLinkCell>(details.Rows[0].Cells[0]);
            // Percentages appear in the grid as text without a percent sign.
            Assert.Equal("37", details.Rows[1].Cells[1].Value);
        }
    }

    [Fact]
    public void ExportPdfWritesTheReportWithItsChart()
    {
        string path = Path.GetTempFileName();
        using (var report = new PlagiarismReportForm(CheckedDocument()))
        {
            // The form is disposed before the file is opened for reading.
            report.ExportPdf(path);
        }

        using (var pdf = PdfDocument.Open(path))
        {
            string text = string.Concat(pdf.GetPages().Select(p => p.Text));
            Assert.Contains(string.Format(strings.ReportTitle, "PlagiarismFinder"), text);
            Assert.Contains(strings.CheckedSource + " : essay.docx", text);
            Assert.Contains("45%", text);
            // In the PDF, each source line puts the percent sign before the number.
            Assert.Contains("http://tests.example/g --> %60", text);
            Assert.Contains("http://tests.example/b --> %3", text);
            Assert.Contains(string.Format(strings.ThankYou, "PlagiarismFinder"), text);
            // At least one image, the chart, must appear on some page.
            Assert.NotEmpty(pdf.GetPages().SelectMany(p => p.GetImages()));
        }
        File.Delete(path);
    }
}
