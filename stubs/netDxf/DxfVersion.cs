// Replacement for the netDxf library, written for this project: DXF versions, valued by the
// number of their $ACADVER code (AC1015 is AutoCAD 2000).
namespace netDxf.Header
{
    public enum DxfVersion
    {
        AutoCad2000 = 1015,
        AutoCad2004 = 1018,
        AutoCad2007 = 1021,
        AutoCad2010 = 1024,
        AutoCad2013 = 1027,
        AutoCad2018 = 1032
    }
}
