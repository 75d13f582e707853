// Stand-in for the WinForms WebBrowser control, which never loads a page under Mono: it fetches the page
// over HTTP and offers its text (through HtmlAgilityPack) and host. In the global namespace, so it binds
// before System.Windows.Forms.WebBrowser in the global-namespace form.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using HtmlAgilityPack;

public class WebBrowser : IDisposable
{
    private const string BlockElements = " p div br li tr td th h1 h2 h3 h4 h5 h6 ul ol table pre blockquote section article header footer ";

    public bool ScriptErrorsSuppressed { get; set; }

    public Uri Url { get; private set; }

    /// The loaded page; null until DocumentCompleted, and after a failed fetch.
    public PageDocument Document { get; private set; }

    public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;

    /// Fetches the page on a pool thread and raises DocumentCompleted on the calling thread.
    public void Navigate(string url)
    {
        Url = new Uri(Regex.IsMatch(url, "^[A-Za-z][A-Za-z0-9+.-]*://") ? url : "http://" + url);
        Document = null;
        var context = SynchronizationContext.Current ?? new SynchronizationContext();
        Uri requested = Url;
        ThreadPool.QueueUserWorkItem(_ =>
        {
            PageDocument page = null;
            try
            {
                page = Fetch(requested);
            }
            catch (Exception)
            {
                // As a browser control: the navigation ends without a document.
            }
            context.Post(__ =>
            {
                Document = page;
                Url = page?.Url ?? requested;
                DocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(Url));
            }, null);
        });
    }

    /// Lets go of the page and of the handlers.
    public void Dispose()
    {
        Document = null;
        DocumentCompleted = null;
    }

    private static PageDocument Fetch(Uri url)
    {
        var request = WebRequest.Create(url);
        if (request is HttpWebRequest http)
        {
            http.UserAgent = "Mozilla/5.0";
        }
        using (var response = request.GetResponse())
        {
            var body = new MemoryStream();
            response.GetResponseStream().CopyTo(body);
            // The charset of the Content-Type header, else the page's own declaration, else UTF-8.
            var charset = Regex.Match(response.ContentType ?? "", @"charset=""?([\w.:-]+)", RegexOptions.IgnoreCase);
            var html = new HtmlAgilityPack.HtmlDocument();
            html.Load(new MemoryStream(body.ToArray()), charset.Success ? Encoding.GetEncoding(charset.Groups[1].Value) : Encoding.UTF8);
            if (!charset.Success && html.DeclaredEncoding != null && html.DeclaredEncoding.CodePage != Encoding.UTF8.CodePage)
            {
                html.Load(new MemoryStream(body.ToArray()), html.DeclaredEncoding);
            }
            var text = new StringBuilder();
            AppendText(html.DocumentNode.SelectSingleNode("//body") ?? html.DocumentNode, text);
            var lines = text.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0);
            var page = new PageDocument { Url = response.ResponseUri, Body = new PageElement() };
            page.Body.InnerText = string.Join(Environment.NewLine, lines);
            return page;
        }
    }

    // The text without scripts, styles and comments; whitespace collapsed as a browser shows it, block
    // elements on lines of their own.
    private static void AppendText(HtmlNode node, StringBuilder text)
    {
        if (node.NodeType == HtmlNodeType.Text)
        {
            text.Append(Regex.Replace(HtmlEntity.DeEntitize(((HtmlTextNode)node).Text), @"\s+", " "));
        }
        else if (node.NodeType != HtmlNodeType.Comment && !" script style noscript template ".Contains(" " + node.Name + " "))
        {
            string edge = BlockElements.Contains(" " + node.Name + " ") ? "\n" : "";
            text.Append(edge);
            foreach (var child in node.ChildNodes)
            {
                AppendText(child, text);
            }
            text.Append(edge);
        }
    }

    /// The page as the form reads it.
    public sealed class PageDocument
    {
        internal Uri Url { get; set; }

        public PageElement Body { get; internal set; }

        public string Domain => Url.Host;
    }

    public sealed class PageElement
    {
        public string InnerText { get; internal set; }
    }
}
