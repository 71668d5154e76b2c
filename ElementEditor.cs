using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Takes elements out of the model (Element.Workspace).
/// </summary>
internal sealed class ElementEditor {
    /// <summary>
    /// Removes each element from its layer list (every layer when layer is -1) and from the element
    /// lists of its corner cells, and marks it unplaced; the statistics are then rebuilt.
    /// </summary>
    public static void RemoveElements(List<Element> elements, int layer) {
        ChartData data = Element.Workspace.ModelData;
        foreach (Element element in elements) {
            for (int i = 0; i < data.Width; i++) {
                if (layer == -1 || layer == i) {
                    data.NodesByLayer[i].Remove(element);
                }
            }
            foreach (Cell cell in element.GetNodes().Take(4)) {
                cell.Elements.Remove(element);
            }
            element.IsPlaced = false;
        }
        StatisticsCalculator.UpdateStatistics();
        Element.Workspace.Canvas.Invalidate();
    }
}
