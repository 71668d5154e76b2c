// Replacement for the netDxf library, written for this project: the HEADER section's variables.
namespace netDxf.Header
{
    public class HeaderVariables
    {
        public DxfVersion AcadVer { get; set; } = DxfVersion.AutoCad2000;
    }
}
