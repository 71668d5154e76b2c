using System.Drawing;

namespace VisualNet {
    /// <summary>
    /// The chart style ChartStyler applies to every chart: a white chart, black titles and axes,
    /// light major grids and no minor grids. Sizes are in points.
    /// </summary>
    public sealed class PropZg2D {
        public Color BackColor = Color.White;
        public Color BorderColor = Color.White;

        public int TitleSize = 12;
        public bool TitleBold = true;
        public bool TitleItalic = false;
        public Color TitleColor = Color.Black;

        public bool XTitleShow = true;
        public int XTitleSize = 10;
        public bool XTitleBold = false;
        public bool XTitleItalic = false;
        public Color XTitleColor = Color.Black;
        public bool XAxisShow = true;
        public int XAxisSize = 9;
        public bool XAxisBold = false;
        public bool XAxisItalic = false;
        public Color XAxisColor = Color.Black;
        public bool XShowMajorGrid = true;
        public Color XMajorGridColor = Color.LightGray;
        public bool XShowMinorGrid = false;
        public Color XMinorGridColor = Color.Gainsboro;

        public bool YTitleShow = true;
        public int YTitleSize = 10;
        public bool YTitleBold = false;
        public bool YTitleItalic = false;
        public Color YTitleColor = Color.Black;
        public bool YAxisShow = true;
        public int YAxisSize = 9;
        public bool YAxisBold = false;
        public bool YAxisItalic = false;
        public Color YAxisColor = Color.Black;
        public bool YShowMajorGrid = true;
        public Color YMajorGridColor = Color.LightGray;
        public bool YShowMinorGrid = false;
        public Color YMinorGridColor = Color.Gainsboro;
    }
}
