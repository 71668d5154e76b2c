// Replacement for the netDxf library, written for this project: a CIRCLE entity.
using System;

namespace netDxf.Entities
{
    public class Circle : EntityObject
    {
        public Vector2 Center { get; set; }
        public double Radius { get; set; }

        internal override string DxfName { get { return "CIRCLE"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbCircle");
            DxfDocument.WritePoint(pair, 10, Center);
            pair(40, Radius);
        }

        internal override void ReadData(int code, string value)
        {
            Center = DxfDocument.ReadPoint(Center, 10, code, value);
            if (code == 40)
                Radius = DxfDocument.Number(value);
        }
    }
}
