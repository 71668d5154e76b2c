// Replacement for the netDxf library, written for this project: a 2D polyline, written as
// LWPOLYLINE; read from LWPOLYLINE and from a 2D POLYLINE with its VERTEX records.
using System;
using System.Collections.Generic;

namespace netDxf.Entities
{
    public class Polyline2D : EntityObject
    {
        public List<Polyline2DVertex> Vertexes { get; } = new List<Polyline2DVertex>();
        public bool IsClosed { get; set; }

        internal override string DxfName { get { return "LWPOLYLINE"; } }

        internal override void WriteData(Action<int, object> pair)
        {
            pair(100, "AcDbPolyline");
            pair(90, Vertexes.Count);
            pair(70, IsClosed ? 1 : 0);
            foreach (Polyline2DVertex vertex in Vertexes)
            {
                pair(10, vertex.Position.X);
                pair(20, vertex.Position.Y);
            }
        }

        internal override void ReadData(int code, string value)
        {
            if (code == 70)
                IsClosed = ((int)DxfDocument.Number(value) & 1) != 0;
            else if (code == 10)
                Vertexes.Add(new Polyline2DVertex { Position = new Vector2(DxfDocument.Number(value), 0) });
            else if (code == 20 && Vertexes.Count > 0)
                Vertexes[Vertexes.Count - 1].Position = new Vector2(Vertexes[Vertexes.Count - 1].Position.X, DxfDocument.Number(value));
        }
    }
}
