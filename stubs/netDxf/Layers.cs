// Replacement for the netDxf library, written for this project: the document's layers, one per
// name (names compare without case), layer "0" always among them.
using System;
using System.Collections.Generic;

namespace netDxf.Collections
{
    using netDxf.Tables;

    public class Layers
    {
        readonly List<Layer> items = new List<Layer> { new Layer("0") };

        public IEnumerable<Layer> Items
        {
            get { return items; }
        }

        // Gives the document's layer of that name, adding this one when there is none.
        internal Layer Add(Layer layer)
        {
            Layer found = items.Find(l => string.Equals(l.Name, layer.Name, StringComparison.OrdinalIgnoreCase));
            if (found != null)
                return found;
            items.Add(layer);
            return layer;
        }
    }
}
