// Replacement for the netDxf library, written for this project: entity transparency in percent
// (0 opaque); below 0 means by layer, and nothing is written.
namespace netDxf
{
    public class Transparency
    {
        public short Value { get; set; } = -1;
    }
}
