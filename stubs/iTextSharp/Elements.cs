// Stand-in for the iTextSharp PDF library's page elements (iTextSharp.text): fonts, colours,
// paragraphs, images and lists, kept as plain data that Document.Close lays out through PdfPig.
using System;
using System.Collections.Generic;

namespace iTextSharp.text
{
    public interface IElement
    {
    }

    public class Rectangle
    {
        public Rectangle(float width, float height)
        {
            Width = width;
            Height = height;
        }

        internal readonly float Width, Height;
    }

    public static class PageSize
    {
        public static readonly Rectangle A4 = new Rectangle(595, 842);
    }

    public class BaseColor
    {
        public static readonly BaseColor DARK_GRAY = new BaseColor(64, 64, 64);
        public static readonly BaseColor GRAY = new BaseColor(128, 128, 128);
        public static readonly BaseColor RED = new BaseColor(255, 0, 0);
        public static readonly BaseColor ORANGE = new BaseColor(255, 200, 0);
        public static readonly BaseColor YELLOW = new BaseColor(255, 255, 0);
        public static readonly BaseColor GREEN = new BaseColor(0, 255, 0);

        public BaseColor(int red, int green, int blue)
        {
            R = (byte)red;
            G = (byte)green;
            B = (byte)blue;
        }

        internal readonly byte R, G, B;
    }

    public class Font
    {
        // Font file (null: the default font), size in points, style (4: underlined) and colour.
        internal string FilePath;
        internal float Size = 12;
        internal int Style;
        internal BaseColor Color = new BaseColor(0, 0, 0);
    }

    public static class FontFactory
    {
        // The encoding is not needed: text is always written as Unicode through the TrueType font.
        public static Font GetFont(string fontname, string encoding, float size, int style, BaseColor color)
        {
            return new Font { FilePath = fontname, Size = size, Style = style, Color = color };
        }
    }

    public class Paragraph : IElement
    {
        public Paragraph(string text, Font font)
        {
            Text = text ?? string.Empty;
            Font = font ?? new Font();
        }

        internal readonly string Text;
        internal readonly Font Font;

        // 0 left, 1 centre.
        public int Alignment { get; set; }
    }

    public class Image : IElement
    {
        private Image(byte[] png)
        {
            Png = png;
            // The IHDR chunk, first after the 8-byte signature, starts with the size in pixels.
            PixelWidth = ReadInt(png, 16);
            PixelHeight = ReadInt(png, 20);
        }

        internal readonly byte[] Png;
        internal readonly int PixelWidth, PixelHeight;
        internal float Scale = 1f;

        // Takes a PNG; what follows its IEND chunk (such as the unused end of a MemoryStream's buffer)
        // is cut off.
        public static Image GetInstance(byte[] imgb)
        {
            int end = 8;
            while (end + 12 <= imgb.Length)
            {
                int length = ReadInt(imgb, end);
                bool last = imgb[end + 4] == 'I' && imgb[end + 5] == 'E' && imgb[end + 6] == 'N' && imgb[end + 7] == 'D';
                end += 12 + length;
                if (last || length < 0)
                {
                    break;
                }
            }
            var png = new byte[Math.Min(end, imgb.Length)];
            Array.Copy(imgb, png, png.Length);
            return new Image(png);
        }

        public void ScalePercent(float percent)
        {
            Scale = percent / 100f;
        }

        private static int ReadInt(byte[] bytes, int offset)
        {
            return bytes[offset] << 24 | bytes[offset + 1] << 16 | bytes[offset + 2] << 8 | bytes[offset + 3];
        }
    }

    public class List : IElement
    {
        public List(bool numbered)
        {
            Numbered = numbered;
        }

        internal readonly bool Numbered;
        internal readonly List<string> Items = new List<string>();

        public bool Add(string s)
        {
            Items.Add(s ?? string.Empty);
            return true;
        }
    }
}
