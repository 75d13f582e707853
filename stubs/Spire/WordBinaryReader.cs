// Stand-in part of the Spire.Doc library: the main text of a legacy Word 97-2003 (.doc) file, read from
// its OLE2 streams (NPOI's POIFS reader) through Word's piece table.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NPOI.POIFS.FileSystem;
using NPOI.Util;

namespace Spire.Doc
{
    internal static class WordBinaryReader
    {
        public static List<string> ReadParagraphs(Stream stream)
        {
            var file = new POIFSFileSystem(stream);
            byte[] word = IOUtils.ToByteArray(file.CreateDocumentInputStream("WordDocument"));
            int flags = BitConverter.ToUInt16(word, 0x0A);
            if (BitConverter.ToUInt16(word, 0) != 0xA5EC || BitConverter.ToUInt16(word, 2) < 0xC1 || (flags & 0x0100) != 0)
            {
                throw new NotSupportedException("Not a Word 97-2003 document, or encrypted.");
            }
            byte[] table = IOUtils.ToByteArray(file.CreateDocumentInputStream((flags & 0x0200) != 0 ? "1Table" : "0Table"));

            // FIB: 32-byte base, then counted arrays of shorts, of ints (ccpText: 4th), of fc/lcb pairs (fcClx: 34th).
            int ints = 32 + 2 + BitConverter.ToUInt16(word, 32) * 2 + 2;
            int ccpText = BitConverter.ToInt32(word, ints + 3 * 4);
            int pos = BitConverter.ToInt32(word, ints + BitConverter.ToUInt16(word, ints - 2) * 4 + 2 + 33 * 8);

            // CLX: Prc entries (0x01) to skip, then the Pcdt (0x02): n + 1 character positions, n 8-byte pieces.
            while (table[pos] == 0x01)
            {
                pos += 3 + BitConverter.ToInt16(table, pos + 1);
            }
            if (table[pos] != 0x02)
            {
                throw new InvalidDataException("No piece table in the Word document.");
            }
            int count = (BitConverter.ToInt32(table, pos + 1) - 4) / 12;
            var text = new StringBuilder();
            for (int i = 0, cp = pos + 5; i < count; i++)
            {
                int start = BitConverter.ToInt32(table, cp + i * 4);
                int length = Math.Min(BitConverter.ToInt32(table, cp + i * 4 + 4), ccpText) - start;
                // Bit 30 of the piece's fc: 8-bit cp1252 text at fc / 2, else UTF-16LE text at fc.
                uint fc = BitConverter.ToUInt32(table, cp + (count + 1) * 4 + i * 8 + 2);
                if (length > 0)
                {
                    text.Append((fc & 0x40000000) != 0 ? Encoding.GetEncoding(1252).GetString(word, (int)(fc & 0x3FFFFFFF) / 2, length)
                        : Encoding.Unicode.GetString(word, (int)fc, length * 2));
                }
            }
            return Paragraphs(text.ToString());
        }

        // Splits on paragraph marks; cell and row marks, line, page and column breaks end a line too. Other
        // control characters are dropped; of a field (0x13 code 0x14 result 0x15) only the result is kept.
        private static List<string> Paragraphs(string text)
        {
            var paragraphs = new List<string>();
            var line = new StringBuilder();
            var fieldInCode = new Stack<bool>();
            char previous = '\0';
            foreach (char c in text)
            {
                if (c == '\x13')
                {
                    fieldInCode.Push(true);
                }
                else if ((c == '\x14' || c == '\x15') && fieldInCode.Count > 0)
                {
                    fieldInCode.Pop();
                    if (c == '\x14')
                    {
                        fieldInCode.Push(false);
                    }
                }
                else if (fieldInCode.Contains(true) || (c == '\x07' && previous == '\x07'))
                {
                    // Inside a field code, or a row's end mark after its last cell's mark.
                }
                else if ("\r\x07\x0B\x0C\x0E".IndexOf(c) >= 0)
                {
                    paragraphs.Add(line.ToString());
                    line.Clear();
                }
                else if (c == '\t' || c >= ' ' || c == '\x1E')
                {
                    line.Append(c == '\x1E' ? '-' : c);
                }
                previous = c;
            }
            if (line.Length > 0)
            {
                paragraphs.Add(line.ToString());
            }
            return paragraphs;
        }
    }
}
