// Stand-in for the iTextSharp PDF library's Document (iTextSharp.text): it collects the elements and,
// on Close, lays them out top to bottom within the margins and writes the PDF with PdfPig's builder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Writer;

namespace iTextSharp.text
{
    public class Document
    {
        // Standard 14 fonts take ASCII only: a missing font file is replaced by this TrueType font.
        private const string FallbackFontPath = "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";

        private readonly Rectangle pageSize;
        private readonly float left, right, top, bottom;
        private readonly List<IElement> elements = new List<IElement>();
        private readonly Dictionary<string, PdfDocumentBuilder.AddedFont> fonts = new Dictionary<string, PdfDocumentBuilder.AddedFont>();
        // Advance width at 1 point of each character in each font; NaN where the font lacks it.
        private readonly Dictionary<string, double> widths = new Dictionary<string, double>();
        private PdfDocumentBuilder builder;
        private PdfPageBuilder page;
        private double y;

        public Document(Rectangle pageSize, float marginLeft, float marginRight, float marginTop, float marginBottom)
        {
            this.pageSize = pageSize;
            left = marginLeft;
            right = marginRight;
            top = marginTop;
            bottom = marginBottom;
        }

        // Set by PdfWriter.GetInstance.
        internal Stream Output { get; set; }

        public void Open()
        {
        }

        public bool Add(IElement element)
        {
            elements.Add(element);
            return true;
        }

        // Builds the PDF, writes it to the writer's stream and closes that stream.
        public void Close()
        {
            if (Output == null)
            {
                return;
            }
            using (builder = new PdfDocumentBuilder())
            {
                NewPage();
                foreach (IElement element in elements)
                {
                    if (element is Paragraph paragraph)
                    {
                        WriteText(paragraph.Text, paragraph.Font, paragraph.Alignment);
                    }
                    else if (element is Image image)
                    {
                        DrawImage(image);
                    }
                    else if (element is List list)
                    {
                        for (int i = 0; i < list.Items.Count; i++)
                        {
                            WriteText(list.Items[i], new Font(), 0, list.Numbered ? (i + 1) + ". " : "- ", list.Numbered ? list.Items.Count + ". " : "- ");
                        }
                    }
                }
                byte[] pdf = builder.Build();
                Output.Write(pdf, 0, pdf.Length);
            }
            Output.Close();
            Output = null;
        }

        private void NewPage()
        {
            page = builder.AddPage(pageSize.Width, pageSize.Height);
            y = pageSize.Height - top;
        }

        // Writes the text in lines that fit the width; a label (a list item's number) goes before
        // its first line, and all lines are indented by the width of the list's widest label.
        private void WriteText(string text, Font font, int alignment, string label = null, string widest = null)
        {
            string key = LoadFont(font);
            double size = font.Size;
            double indent = widest == null ? 0 : Measure(widest, key, size);
            double width = pageSize.Width - left - right - indent;
            text = new string(text.Replace("\r", string.Empty).Replace('\t', ' ')
                .Select(c => c == '\n' || !double.IsNaN(Width(key, c)) ? c : '?').ToArray());
            foreach (string line in text.Split('\n').SelectMany(l => Wrap(l, key, size, width)))
            {
                if (y - size * 1.4 < bottom)
                {
                    NewPage();
                }
                double baseline = y - size * 1.1;
                double lineWidth = Measure(line, key, size);
                double x = left + indent + (alignment == 1 ? (width - lineWidth) / 2 : 0);
                page.SetTextAndFillColor(font.Color.R, font.Color.G, font.Color.B);
                if (label != null)
                {
                    page.AddText(label, size, new PdfPoint(left, baseline), fonts[key]);
                    label = null;
                }
                if (line.Length > 0)
                {
                    page.AddText(line, size, new PdfPoint(x, baseline), fonts[key]);
                }
                if (font.Style == 4 && lineWidth > 0)
                {
                    page.SetStrokeColor(font.Color.R, font.Color.G, font.Color.B);
                    double underline = baseline - size * 0.12;
                    page.DrawLine(new PdfPoint(x, underline), new PdfPoint(x + lineWidth, underline), Math.Max(0.5, size * 0.05));
                }
                y -= size * 1.4;
            }
        }

        // Breaks a line at spaces, and a word longer than the width between its characters.
        private IEnumerable<string> Wrap(string text, string key, double size, double width)
        {
            string line = string.Empty;
            foreach (string word in text.Split(' '))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (Measure(candidate, key, size) <= width)
                {
                    line = candidate;
                    continue;
                }
                if (line.Length > 0)
                {
                    yield return line;
                }
                line = string.Empty;
                foreach (char c in word)
                {
                    if (line.Length > 0 && Measure(line + c, key, size) > width)
                    {
                        yield return line;
                        line = string.Empty;
                    }
                    line += c;
                }
            }
            yield return line;
        }

        // Images are placed at the left margin, scaled, and shrunk to fit the page if larger.
        private void DrawImage(Image image)
        {
            double w = image.PixelWidth * image.Scale, h = image.PixelHeight * image.Scale;
            if (w <= 0 || h <= 0)
            {
                return;
            }
            double fit = Math.Min(1, Math.Min((pageSize.Width - left - right) / w, (pageSize.Height - top - bottom) / h));
            w *= fit;
            h *= fit;
            if (y - h < bottom)
            {
                NewPage();
            }
            page.AddPng(image.Png, new PdfRectangle(left, y - h, left + w, y));
            y -= h;
        }

        // Adds the font's file to the PDF once (the fallback if the file is missing) and returns its key.
        private string LoadFont(Font font)
        {
            string path = font.FilePath != null && File.Exists(font.FilePath) ? font.FilePath : FallbackFontPath;
            if (!fonts.ContainsKey(path))
            {
                fonts[path] = builder.AddTrueTypeFont(File.ReadAllBytes(path));
            }
            return path;
        }

        private double Measure(string text, string key, double size)
        {
            return size * text.Sum(c => Width(key, c));
        }

        private double Width(string key, char c)
        {
            string id = key + "\0" + c;
            if (!widths.TryGetValue(id, out double width))
            {
                try
                {
                    var letters = page.MeasureText(c.ToString(), 1, new PdfPoint(0, 0), fonts[key]);
                    width = letters.Count == 0 ? 0 : letters[letters.Count - 1].EndBaseLine.X - letters[0].StartBaseLine.X;
                }
                catch (Exception)
                {
                    width = double.NaN;
                }
                widths[id] = width;
            }
            return width;
        }
    }
}
