// Stand-in for swftools' pdf2swf.exe (a converter that can't be had here), which 235 starts by name
// to give a signed notice PDF its SWF copy: pdf2swf "<pdf>" -o "<swf>" [options]. It writes a plain
// SWF movie with one empty frame per page of the PDF (the pages are not drawn) and exits 0; a PDF
// that is missing or not a PDF gives no output and exit code 1. Other options are ignored.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Pdf2Swf
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string pdf = null, swf = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "-o" && i + 1 < args.Length) swf = args[++i];
                else if (!args[i].StartsWith("-") && pdf == null) pdf = args[i];
            }
            if (pdf == null || swf == null || !File.Exists(pdf))
            {
                Console.Error.WriteLine("usage: pdf2swf file.pdf -o file.swf");
                return 1;
            }
            byte[] bytes = File.ReadAllBytes(pdf);
            string text = Encoding.ASCII.GetString(bytes);
            if (!text.StartsWith("%PDF"))
            {
                Console.Error.WriteLine("not a PDF: " + pdf);
                return 1;
            }
            int pages = Math.Max(1, Regex.Matches(text, @"/Type\s*/Page(?![s\w])").Count);
            File.WriteAllBytes(swf, Movie(pages));
            return 0;
        }

        /// <summary>An uncompressed SWF (version 9): A4 stage in twips, 1 frame a second, one ShowFrame per page.</summary>
        private static byte[] Movie(int frames)
        {
            List<byte> body = new List<byte>();
            // The stage rectangle: 5-bit field size 16, then xmin, xmax, ymin, ymax (0, 595pt, 0, 842pt in twips).
            body.AddRange(Rect(16, 0, 595 * 20, 0, 842 * 20));
            body.AddRange(new byte[] { 0, 1 });                       // frame rate 1.0 (8.8 fixed)
            body.AddRange(BitConverter.GetBytes((ushort)frames));   // frame count
            body.AddRange(new byte[] { 0x43, 0x02, 0xFF, 0xFF, 0xFF }); // SetBackgroundColor white (tag 9, length 3)
            for (int i = 0; i < frames; i++)
                body.AddRange(new byte[] { 0x40, 0x00 });             // ShowFrame (tag 1)
            body.AddRange(new byte[] { 0x00, 0x00 });                 // End
            List<byte> movie = new List<byte> { (byte)'F', (byte)'W', (byte)'S', 9 };
            movie.AddRange(BitConverter.GetBytes((uint)(8 + body.Count)));
            movie.AddRange(body);
            return movie.ToArray();
        }

        private static byte[] Rect(int bits, int xmin, int xmax, int ymin, int ymax)
        {
            StringBuilder s = new StringBuilder(Convert.ToString(bits, 2).PadLeft(5, '0'));
            foreach (int v in new[] { xmin, xmax, ymin, ymax })
                s.Append(Convert.ToString(v, 2).PadLeft(bits, '0'));
            while (s.Length % 8 != 0) s.Append('0');
            byte[] bytes = new byte[s.Length / 8];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = Convert.ToByte(s.ToString(i * 8, 8), 2);
            return bytes;
        }
    }
}
