// Replacement for the netDxf library, written for this project: a layer of the LAYER table.
using System;

namespace netDxf.Tables
{
    public class Layer : IComparable<Layer>
    {
        public string Name { get; private set; }
        public AciColor Color { get; set; } = new AciColor((short)7);

        public Layer(string name)
        {
            Name = name;
        }

        public int CompareTo(Layer other)
        {
            return string.Compare(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
