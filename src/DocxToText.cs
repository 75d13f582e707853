using System;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

/// <summary>
/// Reads the text of a Word (.docx) document, one line per paragraph.
/// </summary>
public class DocxToText
{
    private readonly string filePath;

    public DocxToText(string filePath)
    {
        this.filePath = filePath;
    }

    /// <summary>
    /// Text of the document. The file is read whatever its extension; a file that is not a .docx throws.
    /// </summary>
    public string ExtractText()
    {
        using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        using (var document = WordprocessingDocument.Open(stream, false))
        {
            // Text boxes come twice (drawing and its fallback picture): the fallback is left out.
            var paragraphs = document.MainDocumentPart.Document.Body.Descendants<Paragraph>()
                .Where(p => !p.Ancestors<AlternateContentFallback>().Any());
            return string.Join(Environment.NewLine, paragraphs.Select(ParagraphText));
        }
    }

    private static string ParagraphText(Paragraph paragraph)
    {
        var text = new StringBuilder();
        foreach (var element in paragraph.Descendants())
        {
            // A text box's paragraphs, inside this one, are lines of their own.
            if (element.Ancestors<Paragraph>().First() != paragraph)
            {
                continue;
            }
            if (element is Text)
            {
                text.Append(element.InnerText);
            }
            else if (element is TabChar)
            {
                text.Append('\t');
            }
            else if (element is Break || element is CarriageReturn)
            {
                text.Append(Environment.NewLine);
            }
        }
        return text.ToString();
    }
}
