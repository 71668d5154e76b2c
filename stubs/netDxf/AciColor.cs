// Replacement for the netDxf library, written for this project: a DXF colour, an AutoCAD Color
// Index (1-255, 0 by block, 256 by layer) with its RGB, or a true colour kept with its nearest index.
using System;
using System.Drawing;
using System.Linq;

namespace netDxf
{
    public class AciColor
    {
        static readonly Color[] Palette = Enumerable.Range(0, 257).Select(Standard).ToArray();

        public byte R { get; private set; }
        public byte G { get; private set; }
        public byte B { get; private set; }
        internal short Index { get; private set; }
        public bool UseTrueColor { get; set; }

        public AciColor(byte r, byte g, byte b)
        {
            FromColor(System.Drawing.Color.FromArgb(r, g, b));
        }

        public AciColor(Color color)
        {
            FromColor(color);
        }

        internal AciColor(short index)
        {
            Index = index;
            Color c = index >= 0 && index <= 256 ? Palette[index] : System.Drawing.Color.Black;
            R = c.R;
            G = c.G;
            B = c.B;
        }

        // Reads a colour group code (62 index, 420 true colour) into a new colour; other codes keep it.
        internal static AciColor Read(AciColor current, int code, string value)
        {
            if (code == 62)
                return new AciColor(Math.Abs(short.Parse(value.Trim())));
            if (code == 420)
                return new AciColor(System.Drawing.Color.FromArgb(int.Parse(value.Trim())));
            return current;
        }

        internal void Write(Action<int, object> pair)
        {
            pair(62, Index);
            if (UseTrueColor)
                pair(420, R << 16 | G << 8 | B);
        }

        public void FromColor(Color color)
        {
            R = color.R;
            G = color.G;
            B = color.B;
            UseTrueColor = true;
            int best = int.MaxValue;
            for (short i = 1; i < 256; i++)
            {
                Color c = Palette[i];
                int d = (c.R - R) * (c.R - R) + (c.G - G) * (c.G - G) + (c.B - B) * (c.B - B);
                if (d < best)
                {
                    best = d;
                    Index = i;
                }
            }
        }

        // The standard palette: 1-9 named colours, 10-249 hue in 15 degree steps (tens) with five
        // values, each full and half saturated (units), 250-255 greys. 0 and 256 give black.
        static Color Standard(int index)
        {
            int[] named = { 0xFF0000, 0xFFFF00, 0x00FF00, 0x00FFFF, 0x0000FF, 0xFF00FF, 0xFFFFFF, 0x808080, 0xC0C0C0 };
            if (index >= 1 && index <= 9)
                return System.Drawing.Color.FromArgb(named[index - 1] >> 16, named[index - 1] >> 8 & 255, named[index - 1] & 255);
            if (index >= 250 && index <= 255)
                return System.Drawing.Color.FromArgb((int)(51 + (index - 250) * 40.8), (int)(51 + (index - 250) * 40.8), (int)(51 + (index - 250) * 40.8));
            if (index < 10 || index > 249)
                return System.Drawing.Color.Black;
            double h = (index / 10 - 1) * 15 / 60.0, v = new[] { 255, 204, 153, 127, 76 }[index % 10 / 2], f = h - Math.Floor(h);
            double[] s = { 1, 1 - f, 0, 0, f, 1 };
            Func<int, int> channel = n => (int)(index % 2 == 1 ? v - (v - s[((int)h + n) % 6] * v) / 2 : s[((int)h + n) % 6] * v);
            return System.Drawing.Color.FromArgb(channel(0), channel(4), channel(2));
        }
    }
}
