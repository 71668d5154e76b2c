// Replacement for the netDxf library, written for this project: an ARC entity, counterclockwise
// from StartAngle to EndAngle in degrees.
using System;

namespace netDxf.Entities
{
    public class Arc : EntityObject
    {
        public Vector2 Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        internal override string DxfName { get { return "ARC"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbCircle");
            DxfDocument.WritePoint(pair, 10, Center);
            pair(40, Radius);
            pair(100, "AcDbArc");
            pair(50, StartAngle);
            pair(51, EndAngle);
        }

        internal override void ReadData(int code, string value)
        {
            Center = DxfDocument.ReadPoint(Center, 10, code, value);
            if (code == 40)
                Radius = DxfDocument.Number(value);
            else if (code == 50)
                StartAngle = DxfDocument.Number(value);
            else if (code == 51)
                EndAngle = DxfDocument.Number(value);
        }
    }
}
