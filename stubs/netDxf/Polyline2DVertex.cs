// Replacement for the netDxf library, written for this project: a vertex of a 2D polyline.
namespace netDxf.Entities
{
    public class Polyline2DVertex
    {
        public Vector2 Position { get; set; }
    }
}
