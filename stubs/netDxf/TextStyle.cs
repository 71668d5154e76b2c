// Replacement for the netDxf library, written for this project: a text style of the STYLE table.
namespace netDxf.Tables
{
    public class TextStyle
    {
        internal string Name;
        internal string FontFile;

        public TextStyle(string name, string fontFile)
        {
            Name = name;
            FontFile = fontFile;
        }
    }
}
