/*
 * Marks every element whose Center lies within PointTool.radius of PointTool.AnchorPoint. The
 * first pass does this in parallel per layer; a second sequential pass repeats it while gathering
 * those elements, walking each layer from the last index to the first. The gathered elements then
 * go to ElementEditor.RemoveElements with -1.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

internal sealed class ProximityMarker
{
    public static void MarkNearbyElements(MainForm project)
    {
        Parallel.For(0, project.ModelData.Width, (layer) => {

            for (int index = 0; index < project.ModelData.NodesByLayer[layer].Count; index++)
            {       
                if (Geometry.Distance(project.ModelData.NodesByLayer[layer][index].Center, PointTool.AnchorPoint) <= PointTool.radius)
                {
                    project.ModelData.NodesByLayer[layer][index].IsMarked = true;
                }
            }
        });

        List<Element> marked = new List<Element>();

        for (int layer = 0; layer<project.ModelData.Width; layer++)
        {
            for (int index = project.ModelData.NodesByLayer[layer].Count-1; index>=0; index--)
            {
                if (Geometry.Distance(project.ModelData.NodesByLayer[layer][index].Center, PointTool.AnchorPoint) <= PointTool.radius)
                {
                    project.ModelData.NodesByLayer[layer][index].IsMarked = true;
                    marked.Add(project.ModelData.NodesByLayer[layer][index]);
                }
            }
        }

        // Nothing is passed on when no element lies in range.
        if (marked.Count>0) ElementEditor.RemoveElements(marked, -1);
    }
}
