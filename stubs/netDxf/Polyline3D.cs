// Replacement for the netDxf library, written for this project: a 3D polyline (POLYLINE with
// flag 8, its VERTEX records and SEQEND).
using System;
using System.Collections.Generic;

namespace netDxf.Entities
{
    public class Polyline3D : EntityObject
    {
        public List<Vector3> Vertexes { get; } = new List<Vector3>();
        public bool IsClosed { get; set; }

        internal override string DxfName { get { return "POLYLINE"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDb3dPolyline");
            pair(66, 1);
            pair(10, 0.0);
            pair(20, 0.0);
            pair(30, 0.0);
            pair(70, IsClosed ? 9 : 8);
            foreach (Vector3 vertex in Vertexes)
            {
                pair(0, "VERTEX");
                pair(100, "AcDbEntity");
                pair(8, Layer.Name);
                pair(100, "AcDbVertex");
                pair(100, "AcDb3dPolylineVertex");
                pair(10, vertex.X);
                pair(20, vertex.Y);
                pair(30, vertex.Z);
                pair(70, 32);
            }
            pair(0, "SEQEND");
            pair(100, "AcDbEntity");
            pair(8, Layer.Name);
        }

        internal override void ReadData(int code, string value)
        {
            if (code == 70)
                IsClosed = ((int)DxfDocument.Number(value) & 1) != 0;
        }
    }
}
