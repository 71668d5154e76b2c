// Replacement for the netDxf library, written for this project: a DXF colour, an AutoCAD Color
// Index (1-255, 0 by block, 256 by layer) with its RGB, or a true colour kept with its nearest index.
using System;
using System.Drawing;

namespace netDxf
{
    public class AciColor
    {
        static readonly byte[] Values = { 255, 204, 153, 127, 76 };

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
            int[] c = IndexRgb(index);
            R = (byte)c[0];
            G = (byte)c[1];
            B = (byte)c[2];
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
                int[] c = IndexRgb(i);
                int d = (c[0] - R) * (c[0] - R) + (c[1] - G) * (c[1] - G) + (c[2] - B) * (c[2] - B);
                if (d < best)
                {
                    best = d;
                    Index = i;
                }
            }
        }

        // The standard palette: 1-9 named colours, 10-249 hue in 15 degree steps (tens) with five
        // values, each full and half saturated (units), 250-255 greys. 0 and 256 give black.
        static int[] IndexRgb(short index)
        {
            if (index >= 1 && index <= 9)
                return new[] { new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 0, 255 }, new[] { 255, 0, 255 }, new[] { 255, 255, 255 }, new[] { 128, 128, 128 }, new[] { 192, 192, 192 } }[index - 1];
            if (index >= 250 && index <= 255)
            {
                int g = (int)(51 + (index - 250) * 40.8);
                return new[] { g, g, g };
            }
            if (index < 10 || index > 249)
                return new[] { 0, 0, 0 };
            double h = (index / 10 - 1) * 15 / 60.0, v = Values[index % 10 / 2], f = h - Math.Floor(h);
            double[] s = { 1, 1 - f, 0, 0, f, 1 };
            int k = (int)h;
            double[] c = { s[k % 6], s[(k + 4) % 6], s[(k + 2) % 6] };
            int[] rgb = new int[3];
            for (int i = 0; i < 3; i++)
                rgb[i] = (int)(index % 2 == 1 ? v - (v - c[i] * v) / 2 : c[i] * v);
            return rgb;
        }
    }
}
