/*
 * Recomputes the Offset of every node, layer by layer, from Geometry.Evaluate; each Evaluate
 * overload here only forwards its arguments to Geometry.
 */
using System.Linq;

internal sealed class LayoutUpdater
{
    public static MainForm Scene;

    /// <summary>
    /// Scene must be assigned before this runs, and NodesByLayer must hold at least Width layers,
    /// because i runs from 0 to Width - 1.
    /// </summary>
    public static void UpdateAll()
    {
        for (int i = 0; i < Scene.ModelData.Width; i++)
        {
            for (int j = 0; j < Scene.ModelData.NodesByLayer[i].Count(); j++)
            {
                Scene.ModelData.NodesByLayer[i][j].Offset = Evaluate(Scene.ModelData.NodesByLayer[i][j]);
            }
        }
    }

    public static float Evaluate(int group, int index)
    {
        float d = Geometry.Evaluate(group, index);
        return d;
    }

    public static float Evaluate(Element t)
    {
        return Geometry.Evaluate(t);
    }

    public static float Evaluate(float x1, float x2, float y1, float y2, float radius, float p1, float p2, float p3)
    {
        return Geometry.Evaluate(x1, x2, y1, y2, radius, p1, p2, p3);
    }
}
