// Stands in for Gif.Components' AnimatedGifEncoder (NGif): writes an animated GIF89a file, one
// image per AddFrame. Each frame is encoded to a single-image GIF by System.Drawing (palette and
// LZW), and its palette and image data are copied into the animation behind a graphic control
// block carrying the delay; the NETSCAPE2.0 block carries the repeat count.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Gif.Components
{
    public class AnimatedGifEncoder
    {
        private FileStream output;
        private int delay;
        private int repeat = -1;
        private bool first = true;

        public bool Start(string file)
        {
            output = new FileStream(file, FileMode.Create, FileAccess.Write);
            first = true;
            return true;
        }

        /// <summary>Delay between frames in milliseconds.</summary>
        public void SetDelay(int ms)
        {
            delay = (int)Math.Round(ms / 10.0);
        }

        /// <summary>0 loops forever; -1 (the default) plays once.</summary>
        public void SetRepeat(int iter)
        {
            repeat = iter;
        }

        public bool AddFrame(Image im)
        {
            if (output == null || im == null)
                return false;
            byte[] gif;
            using (MemoryStream ms = new MemoryStream())
            {
                im.Save(ms, ImageFormat.Gif);
                gif = ms.ToArray();
            }
            int pos = 6;
            int width = gif[pos] | gif[pos + 1] << 8, height = gif[pos + 2] | gif[pos + 3] << 8;
            int packed = gif[pos + 4];
            pos += 7;
            byte[] colorTable = new byte[0];
            if ((packed & 0x80) != 0)
            {
                colorTable = new byte[3 << ((packed & 7) + 1)];
                Array.Copy(gif, pos, colorTable, 0, colorTable.Length);
                pos += colorTable.Length;
            }
            if (first)
            {
                Write(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a',
                    (byte)width, (byte)(width >> 8), (byte)height, (byte)(height >> 8), 0, 0, 0 });
                if (repeat >= 0)
                    Write(new byte[] { 0x21, 0xFF, 11, (byte)'N', (byte)'E', (byte)'T', (byte)'S', (byte)'C', (byte)'A',
                        (byte)'P', (byte)'E', (byte)'2', (byte)'.', (byte)'0', 3, 1, (byte)repeat, (byte)(repeat >> 8), 0 });
                first = false;
            }
            Write(new byte[] { 0x21, 0xF9, 4, 0, (byte)delay, (byte)(delay >> 8), 0, 0 });
            // Skip the frame's own extension blocks up to its image descriptor.
            while (gif[pos] == 0x21)
            {
                pos += 2;
                while (gif[pos] != 0)
                    pos += gif[pos] + 1;
                pos++;
            }
            byte[] descriptor = new byte[10];
            Array.Copy(gif, pos, descriptor, 0, 10);
            pos += 10;
            // The frame's palette goes with it as a local color table.
            if ((descriptor[9] & 0x80) != 0)
            {
                colorTable = new byte[3 << ((descriptor[9] & 7) + 1)];
                Array.Copy(gif, pos, colorTable, 0, colorTable.Length);
                pos += colorTable.Length;
            }
            else if (colorTable.Length > 0)
                descriptor[9] = (byte)(descriptor[9] | 0x80 | (packed & 7));
            Write(descriptor);
            Write(colorTable);
            // LZW minimum code size and the data sub-blocks, up to and including the terminator.
            int start = pos;
            pos++;
            while (gif[pos] != 0)
                pos += gif[pos] + 1;
            output.Write(gif, start, pos + 1 - start);
            return true;
        }

        public bool Finish()
        {
            if (output == null)
                return false;
            if (first)
                Write(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8', (byte)'9', (byte)'a', 1, 0, 1, 0, 0, 0, 0 });
            output.WriteByte(0x3B);
            output.Close();
            output = null;
            return true;
        }

        private void Write(byte[] bytes)
        {
            output.Write(bytes, 0, bytes.Length);
        }
    }
}
