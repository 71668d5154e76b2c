// Replacement for the netDxf library, written for this project: the active viewport of the VPORT table.
namespace netDxf.Tables
{
    public class VPort
    {
        public bool ShowGrid { get; set; }
    }
}
