// Replacement for the netDxf library, written for this project: a LINE entity.
using System;

namespace netDxf.Entities
{
    public class Line : EntityObject
    {
        public Vector2 StartPoint { get; set; }
        public Vector2 EndPoint { get; set; }

        public Line()
        {
        }

        public Line(Vector2 startPoint, Vector2 endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        internal override string DxfName { get { return "LINE"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbLine");
            DxfDocument.WritePoint(pair, 10, StartPoint);
            DxfDocument.WritePoint(pair, 11, EndPoint);
        }

        internal override void ReadData(int code, string value)
        {
            StartPoint = DxfDocument.ReadPoint(StartPoint, 10, code, value);
            EndPoint = DxfDocument.ReadPoint(EndPoint, 11, code, value);
        }
    }
}
