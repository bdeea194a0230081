// Stand-in for Gif.Components.AnimatedGifEncoder (the library is not served): the members 235 and 302 call.
// It writes the GIF through System.Drawing's GIF encoder, which writes one frame: the first frame
// added, with the transparent colour made transparent (Mono's encoder writes GIF87a, which has no
// transparency: the stand-in adds the graphic control block that names that colour's palette entry).
// Delay and repeat belong to animations of several frames and are kept only.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gif.Components
{
    public class AnimatedGifEncoder
    {
        private Stream _output;
        private readonly List<Bitmap> _frames = new List<Bitmap>();
        private Color _transparent = Color.Empty;
        private int _delay;
        private int _repeat = -1;

        /// <summary>
        /// Starts a GIF written to the stream (left open); false for no stream.
        /// </summary>
        public bool Start(Stream os)
        {
            _output = os;
            _frames.Clear();
            return os != null;
        }

        /// <summary>
        /// Delay between frames, in milliseconds.
        /// </summary>
        public void SetDelay(int ms)
        {
            _delay = ms;
        }

        /// <summary>
        /// -1: play once, 0: repeat for ever.
        /// </summary>
        public void SetRepeat(int iter)
        {
            _repeat = iter;
        }

        public void SetTransparent(Color c)
        {
            _transparent = c;
        }

        public bool AddFrame(Image im)
        {
            if (im == null || _output == null)
                return false;
            _frames.Add(new Bitmap(im));
            return true;
        }

        /// <summary>
        /// Writes the GIF and rewinds a seekable stream to its start, where the caller reads it.
        /// </summary>
        public bool Finish()
        {
            if (_output == null || _frames.Count == 0)
                return false;
            Bitmap frame = _frames[0];
            if (_transparent != Color.Empty)
                frame.MakeTransparent(_transparent);
            if (_output.CanSeek)
                _output.SetLength(0);
            using (MemoryStream gif = new MemoryStream())
            {
                frame.Save(gif, ImageFormat.Gif);
                byte[] data = gif.ToArray();
                if (_transparent != Color.Empty)
                    data = WithTransparentIndex(data, _transparent);
                _output.Write(data, 0, data.Length);
            }
            _output.Flush();
            if (_output.CanSeek)
                _output.Position = 0;
            foreach (Bitmap b in _frames)
                b.Dispose();
            _frames.Clear();
            return true;
        }

        /// <summary>
        /// A GIF without a graphic control block before its image (GIF87a, as Mono writes it) gets one
        /// naming the palette entry of the colour as transparent (GIF89a); anything else is kept as written.
        /// </summary>
        private static byte[] WithTransparentIndex(byte[] gif, Color colour)
        {
            if (gif.Length < 13) return gif;
            int pos = 13;
            int table = -1, entries = 0;
            if ((gif[10] & 0x80) != 0)
            {
                table = 13;
                entries = 2 << (gif[10] & 7);
                pos += entries * 3;
            }
            if (pos + 10 > gif.Length || gif[pos] != 0x2C) return gif;
            if (table < 0 && (gif[pos + 9] & 0x80) != 0)
            {
                table = pos + 10;
                entries = 2 << (gif[pos + 9] & 7);
            }
            int index = -1;
            for (int i = 0; table >= 0 && i < entries && table + i * 3 + 2 < gif.Length; i++)
            {
                if (gif[table + i * 3] == colour.R && gif[table + i * 3 + 1] == colour.G && gif[table + i * 3 + 2] == colour.B)
                {
                    index = i;
                    break;
                }
            }
            if (index < 0) return gif;
            List<byte> result = new List<byte>(gif.Length + 8);
            result.AddRange(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a' });
            for (int i = 6; i < pos; i++) result.Add(gif[i]);
            result.AddRange(new byte[] { 0x21, 0xF9, 4, 1, 0, 0, (byte)index, 0 });
            for (int i = pos; i < gif.Length; i++) result.Add(gif[i]);
            return result.ToArray();
        }
    }
}
