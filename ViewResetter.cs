using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Makes a section of the traced line: the placed elements the line crosses become its members,
/// and PathBuilder builds the section from them. Index -1 adds a new section; any other index
/// rebuilds that one.
/// </summary>
internal sealed class ViewResetter
{
    public static void BuildSection(MainForm form, int index)
    {
        List<PointF> line = form.ModelData.Vertices;
        List<Element> crossed = new List<Element>();
        foreach (Element element in form.ModelData.Nodes)
        {
            if (element.IsPlaced)
            {
                PointF[] quad = new PointF[] { element.GetNodes()[0].GetPoint(), element.GetNodes()[1].GetPoint(), element.GetNodes()[2].GetPoint(), element.GetNodes()[3].GetPoint() };
                for (int i = 0; i < line.Count - 1; i++)
                {
                    if (Geometry.SegmentTouchesPolygon(line[i], line[i + 1], quad))
                    {
                        crossed.Add(element);
                        break;
                    }
                }
            }
        }
        PathBuilder.State = form;
        PathBuilder.BuildPath(crossed, index);
        form.Canvas.Invalidate();
    }
}
