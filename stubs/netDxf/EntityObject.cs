// Replacement for the netDxf library, written for this project: what every drawing entity has
// (layer, colour, transparency), and the writing and reading of those group codes.
using System;

namespace netDxf.Entities
{
    using netDxf.Tables;

    public abstract class EntityObject
    {
        public Layer Layer { get; set; } = new Layer("0");
        public AciColor Color { get; set; } = new AciColor((short)256);
        public Transparency Transparency { get; } = new Transparency();

        internal abstract string DxfName { get; }

        internal void Write(Action<int, object> pair)
        {
            pair(0, DxfName);
            pair(100, "AcDbEntity");
            pair(8, Layer.Name);
            Color.Write(pair);
            if (Transparency.Value >= 0)
                pair(440, 0x02000000 | (int)Math.Round(255 * (100 - Transparency.Value) / 100.0));
            WriteData(pair);
        }

        internal abstract void WriteData(Action<int, object> pair);

        internal void Read(int code, string value)
        {
            if (code == 8)
                Layer = new Layer(value.Trim());
            else if (code == 62 || code == 420)
                Color = AciColor.Read(Color, code, value);
            else
                ReadData(code, value);
        }

        internal abstract void ReadData(int code, string value);
    }
}
