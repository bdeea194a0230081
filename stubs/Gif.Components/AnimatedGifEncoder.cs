// Stand-in for Gif.Components.AnimatedGifEncoder (the library is not served): the members 235 calls.
// It writes the GIF through System.Drawing's GIF encoder, which writes one frame: the first frame
// added, with the transparent colour made transparent. Delay and repeat belong to animations of
// several frames and are kept only.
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
            frame.Save(_output, ImageFormat.Gif);
            _output.Flush();
            if (_output.CanSeek)
                _output.Position = 0;
            foreach (Bitmap b in _frames)
                b.Dispose();
            _frames.Clear();
            return true;
        }
    }
}
