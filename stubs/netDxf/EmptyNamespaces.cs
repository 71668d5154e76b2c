// Replacement for the netDxf library, written for this project: namespaces the program imports
// but takes nothing from.
namespace netDxf.Blocks
{
}

namespace netDxf.Objects
{
}

namespace netDxf.Units
{
}
