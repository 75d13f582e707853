/*
 * Exercises how documents enter, move through and leave the main window. Covered are pasting from
 * the clipboard, loading a web page from a local HTTP server, reading PDF, DOC and DOCX files, and
 * editing the list of ignored addresses. Tests reach private handlers and fields by name through
 * MainWindow. Modal dialogs are answered through Dialogs.Answer, so none waits for a user. Files
 * made for a test are written to the temp folder and deleted at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;
using Document = PFSearch.Document;
using PageSize = UglyToad.PdfPig.Content.PageSize;

public sealed class DocumentsTests
{
    /// <summary>
    /// Renders the list as a string: for example a, b, c, d with the second item selected gives
    /// "abcd@1", and an empty list gives "@-1".
    /// </summary>
    private static string Order(MainWindow window)
    {
        var documents = window.Get<BindingSource>("_appBindingSource");
        return string.Concat(documents.Cast<Document>().Select(d => d.Text)) + "@" + documents.Position;
    }

    [Fact]
    public void ClipboardTextsAndAWebPageBecomeDocumentsShownWhenSelected()
    {
        // The page holds a heading, an escaped ampersand and a script whose text must not reach
        // the document.
        var html = Encoding.UTF8.GetBytes("<html><body><h1>Tides</h1><p>The tide turns &amp; the boats float.</p><script>var hidden;</script></body></html>");
        // The server answers every request with these bytes, so any path below its address works.
        using (var page = new LocalServer(context => context.Response.OutputStream.Write(html, 0, html.Length)))
        using (var window = new MainWindow())
        {
            // With an empty clipboard, the paste adds no document.
            Clipboard.Clear();
            window.Click("_addDocFromClipboard_Click");
            Assert.Empty(MainWindow.Documents);

            Clipboard.SetText("first pasted text");
            window.Click("_addDocFromClipboard_Click");
            Clipboard.SetText("second");
            window.Click("_addDocFromClipboard_Click");
            // The URL dialog is modal, so the timer answers it. The wait runs inside the action,
            // so the page is the third document before Answer returns.
            Dialogs.Answer(() =>
            {
                window.Click("_loadUrl_Click");
                Ui.WaitUntil(() => MainWindow.Documents.Count == 3);
            }, dialog =>
            {
                Ui.Find<KryptonTextBox>(dialog).Text = page.Url.Substring("http://".Length) + "tides.html";
                Ui.Find<KryptonButton>(dialog, b => b.DialogResult == DialogResult.OK).PerformClick();
            });

            var editor = window.Get<KryptonRichTextBox>("_rtfEditor");
            window.Select(2);
            // &amp; comes back as & and the script text is left out.
            Assert.Contains("The tide turns & the boats float.", editor.Text);
            Assert.DoesNotContain("hidden", editor.Text);
            // For a web page, the file name label shows the host.
            Assert.Equal("127.0.0.1", window.Get<KryptonLabel>("_fileNameLabel").Text);
            window.Select(0);
            Assert.Equal("first pasted text", editor.Text);
            // The word count label counts the three words of the selected text.
            Assert.Equal("3", window.Get<KryptonLabel>("_wordCountLabel").Text);
        }
    }

    [Fact]
    public void UpDownAndRemoveKeepTheOrderAndTheSelection()
    {
        using (var window = MainWindow.With("a", "b", "c", "d"))
        {
            window.Select(0);
            // At the top, move up changes neither the order nor the position.
            window.Click("_moveDocAbove_Click");
            Assert.Equal("abcd@0", Order(window));
            // Move down swaps a with b, and the selection follows a to position 1, so the editor
            // still shows a.
            window.Click("_moveToDown_Click");
            Assert.Equal("bacd@1", Order(window));
            Assert.Equal("a", window.Get<KryptonRichTextBox>("_rtfEditor").Text);

            window.Select(3);
            // At the bottom, move down does nothing.
            window.Click("_moveToDown_Click");
            Assert.Equal("bacd@3", Order(window));
            // c moves up past d and stays selected.
            window.Click("_moveDocAbove_Click");
            Assert.Equal("badc@2", Order(window));

            window.Select(3);
            // Removing the last item selects the one before it.
            window.Click("DeLoadDocument_Click");
            Assert.Equal("bad@2", Order(window));
            window.Select(0);
            // Removing the first item keeps position 0, now on a.
            window.Click("DeLoadDocument_Click");
            Assert.Equal("ad@0", Order(window));
            window.Click("DeLoadDocument_Click");
            window.Click("DeLoadDocument_Click");
            // With no documents left, the position is -1 and the file name label is emptied.
            Assert.Equal("@-1", Order(window));
            Assert.Equal(string.Empty, window.Get<KryptonLabel>("_fileNameLabel").Text);
        }
    }

    [Fact]
    public void ExtractPdfTextReadsEveryPage()
    {
        // Builds a two-page PDF with one line of text on each page.
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        builder.AddPage(PageSize.A4).AddText("Harbour lights at dusk", 12, new PdfPoint(50, 700), font);
        builder.AddPage(PageSize.A4).AddText("Gulls over the pier", 12, new PdfPoint(50, 700), font);
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, builder.Build());

        using (var window = new MainWindow())
        {
            // The text of both pages must come back in one string.
            string text = window.Form.ExtractPdfText(path);

            Assert.Contains("Harbour lights at dusk", text);
            Assert.Contains("Gulls over the pier", text);

            // A file that cannot be read is reported and gives no text.
            File.WriteAllText(path, "%PDF-1.4 not a PDF");
            // Answer closes the error box, so the call returns.
            Assert.Single(Dialogs.Answer(() => text = window.Form.ExtractPdfText(path)));
            Assert.Null(text);
        }
        File.Delete(path);
    }

    [Fact]
    public void LoadDocFileReadsDocAndDocx()
    {
        string docx = Path.Combine(Path.GetTempPath(), "tests-sample.docx");
        // The DOCX is built with Open XML as two paragraphs of one run each.
        using (var word = WordprocessingDocument.Create(docx, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
        {
            word.AddMainDocumentPart().Document = new DocumentFormat.OpenXml.Wordprocessing.Document(new Body(
                new Paragraph(new Run(new Text("Oak leaves fall early."))), new Paragraph(new Run(new Text("Frost follows.")))));
        }

        using (var window = new MainWindow())
        {
            // sample.doc is read from the data folder beside the test binaries. Both results are
            // split on CR and LF, so the kind of line ending does not matter.
            var docText = ((string)window.Call("LoadDocFile", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.doc"))).Split('\r', '\n');
            var docxText = ((string)window.Call("LoadDocFile", docx)).Split('\r', '\n');

            Assert.Contains("Granite hills rise above the quiet valley.", docText);
            Assert.Contains("The river bends twice before the old mill.", docText);
            // Empty pieces left by CRLF pairs or blank lines are dropped before the two paragraphs
            // are compared in order.
            Assert.Equal(new[] { "Oak leaves fall early.", "Frost follows." }, docxText.Where(line => line.Length > 0));
        }
        File.Delete(docx);
    }

    [Fact]
    public void IgnoredAddressesEditorKeepsOkAndDropsCancel()
    {
        using (var window = new MainWindow())
        {
            // The blank line is expected to vanish and the spaces around b to be trimmed.
            EditIgnoredAddresses(window, "http://a.example/\n\n  http://b.example/ ", DialogResult.OK);
            // Cancel must leave the list as OK left it.
            EditIgnoredAddresses(window, "http://c.example/", DialogResult.Cancel);

            Assert.Equal(new[] { "http://a.example/", "http://b.example/" }, window.Get<List<string>>("ignoredUrlsList"));
        }
    }

    /// <summary>
    /// Opens the ignored-addresses dialog through its link handler, fills its text box and presses
    /// the button with the given DialogResult.
    /// </summary>
    private static void EditIgnoredAddresses(MainWindow window, string text, DialogResult button)
    {
        Dialogs.Answer(() => window.Call("_ignoredUrlsLink_LinkClicked", null, EventArgs.Empty), dialog =>
        {
            Ui.Find<KryptonTextBox>(dialog).Text = text;
            Ui.Find<KryptonButton>(dialog, b => b.DialogResult == button).PerformClick();
        });
    }
}
