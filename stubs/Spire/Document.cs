// Stand-in for the Spire.Doc library (not served here): loads a Word document (.docx, or legacy
// Word 97-2003 .doc) as a list of paragraphs and saves them as .docx or RTF.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Spire.Doc
{
    public enum FileFormat
    {
        OOXML,
        Rtf
    }

    public class Document
    {
        /// <summary>
        /// Only each paragraph's plain text is kept, whereas Spire.Doc keeps the full document,
        /// with its formatting and images.
        /// </summary>
        private readonly List<string> paragraphs = new List<string>();

        /// Reads the file by its content, not its extension; a file that is neither throws.
        public void LoadFromFile(string path)
        {
            paragraphs.Clear();
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var head = new byte[4];
                int read = stream.Read(head, 0, 4);
                stream.Position = 0;
                if (read == 4 && BitConverter.ToUInt32(head, 0) == 0xE011CFD0)
                {
                    paragraphs.AddRange(WordBinaryReader.ReadParagraphs(stream));
                }
                else if (read >= 2 && head[0] == 'P' && head[1] == 'K')
                {
                    using (var document = WordprocessingDocument.Open(stream, false))
                    {
                        // Text boxes come twice (drawing and fallback picture): the fallback is left out.
                        foreach (var paragraph in document.MainDocumentPart.Document.Body.Descendants<W.Paragraph>()
                            .Where(p => !p.Ancestors<AlternateContentFallback>().Any()))
                        {
                            var text = paragraph.Descendants().Where(e => e.Ancestors<W.Paragraph>().First() == paragraph)
                                .Select(e => e is W.Text ? e.InnerText : e is W.TabChar ? "\t" : e is W.Break ? "\r" : "");
                            paragraphs.AddRange(string.Concat(text).Split('\r'));
                        }
                    }
                }
                else
                {
                    throw new NotSupportedException("Not a Word document: " + path);
                }
            }
        }

        /// <summary>
        /// Saves just that text, with tabs kept and each paragraph as one plain run; unlike
        /// Spire.Doc, no formatting or images from the loaded file are written.
        /// </summary>
        public void SaveToFile(string path, FileFormat format)
        {
            if (format == FileFormat.OOXML)
            {
                using (var stream = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
                using (var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document))
                {
                    var body = new W.Body(paragraphs.Select(p => new W.Paragraph(new W.Run(
                        p.Split('\t').SelectMany((part, i) => i == 0 ? new OpenXmlElement[] { Text(part) }
                            : new OpenXmlElement[] { new W.TabChar(), Text(part) })))));
                    document.AddMainDocumentPart().Document = new W.Document(body);
                }
            }
            else
            {
                var rtf = new StringBuilder(@"{\rtf1\ansi\deff0\uc1{\fonttbl{\f0 Arial;}}" + "\n");
                foreach (var paragraph in paragraphs)
                {
                    foreach (char c in paragraph)
                    {
                        rtf.Append(c == '\\' || c == '{' || c == '}' ? "\\" + c : c == '\t' ? @"\tab "
                            : c > 127 ? @"\u" + (short)c + "?" : c.ToString());
                    }
                    rtf.Append("\\par\n");
                }
                File.WriteAllText(path, rtf.Append('}').ToString(), Encoding.ASCII);
            }
        }

        private static W.Text Text(string text)
        {
            return new W.Text(text) { Space = SpaceProcessingModeValues.Preserve };
        }
    }
}
