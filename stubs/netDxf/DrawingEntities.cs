// Replacement for the netDxf library, written for this project: the document's entities, in the
// order added, each put on the document's layer of its layer's name.
using System.Collections.Generic;
using System.Linq;

namespace netDxf.Collections
{
    using netDxf.Entities;

    public class DrawingEntities
    {
        readonly Layers layers;
        internal readonly List<EntityObject> All = new List<EntityObject>();

        internal DrawingEntities(Layers layers)
        {
            this.layers = layers;
        }

        public void Add(EntityObject entity)
        {
            entity.Layer = layers.Add(entity.Layer);
            All.Add(entity);
        }

        public IEnumerable<Line> Lines { get { return All.OfType<Line>(); } }
        public IEnumerable<Polyline2D> Polylines2D { get { return All.OfType<Polyline2D>(); } }
        public IEnumerable<Polyline3D> Polylines3D { get { return All.OfType<Polyline3D>(); } }
        public IEnumerable<Circle> Circles { get { return All.OfType<Circle>(); } }
        public IEnumerable<Arc> Arcs { get { return All.OfType<Arc>(); } }
    }
}
