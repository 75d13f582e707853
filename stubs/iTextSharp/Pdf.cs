// Stand-in for the iTextSharp PDF library's writer, reader and text extraction (iTextSharp.text.pdf
// and .parser), handing on to PdfPig.
using System.IO;
using UglyToad.PdfPig;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace iTextSharp.text.pdf
{
    public class PdfWriter
    {
        // The document is written to the stream when it is closed.
        public static PdfWriter GetInstance(Document document, Stream os)
        {
            document.Output = os;
            return new PdfWriter();
        }
    }

    public class PdfReader
    {
        public PdfReader(string filename)
        {
            Document = PdfDocument.Open(filename);
        }

        internal PdfDocument Document { get; }

        public int NumberOfPages => Document.NumberOfPages;

        public void Close()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
    }

    public class SimpleTextExtractionStrategy : ITextExtractionStrategy
    {
    }

    public static class PdfTextExtractor
    {
        // Pages are numbered from 1; the text comes in content order with its line breaks.
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            return ContentOrderTextExtractor.GetText(reader.Document.GetPage(pageNumber));
        }
    }
}
