// Replacement for the netDxf library, written for this project: a single-line TEXT entity.
using System;

namespace netDxf.Entities
{
    using netDxf.Tables;

    public class Text : EntityObject
    {
        internal string Value = "";
        internal Vector2 Position;
        internal double Height = 1;
        internal TextStyle Style = new TextStyle("Standard", "txt");

        public Text()
        {
        }

        public Text(string text, Vector2 position, double height, TextStyle style)
        {
            Value = text;
            Position = position;
            Height = height;
            Style = style;
        }

        internal override string DxfName { get { return "TEXT"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbText");
            DxfDocument.WritePoint(pair, 10, Position);
            pair(40, Height);
            pair(1, Value);
            pair(7, Style.Name);
            pair(100, "AcDbText");
        }

        internal override void ReadData(int code, string value)
        {
            Position = DxfDocument.ReadPoint(Position, 10, code, value);
            if (code == 40)
                Height = DxfDocument.Number(value);
            else if (code == 1)
                Value = value;
            else if (code == 7)
                Style = new TextStyle(value.Trim(), "");
        }
    }
}
