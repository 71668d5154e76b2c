// Replacement for the netDxf library, written for this project: a SOLID entity, filled in the
// vertex order 1-2-3 and 3-2-4 (a triangle when the third and fourth are one point).
using System;

namespace netDxf.Entities
{
    public class Solid : EntityObject
    {
        public Vector2 FirstVertex { get; set; }
        public Vector2 SecondVertex { get; set; }
        public Vector2 ThirdVertex { get; set; }
        public Vector2 FourthVertex { get; set; }

        internal override string DxfName { get { return "SOLID"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbTrace");
            DxfDocument.WritePoint(pair, 10, FirstVertex);
            DxfDocument.WritePoint(pair, 11, SecondVertex);
            DxfDocument.WritePoint(pair, 12, ThirdVertex);
            DxfDocument.WritePoint(pair, 13, FourthVertex);
        }

        internal override void ReadData(int code, string value)
        {
            FirstVertex = DxfDocument.ReadPoint(FirstVertex, 10, code, value);
            SecondVertex = DxfDocument.ReadPoint(SecondVertex, 11, code, value);
            ThirdVertex = DxfDocument.ReadPoint(ThirdVertex, 12, code, value);
            FourthVertex = DxfDocument.ReadPoint(FourthVertex, 13, code, value);
        }
    }
}
