using System.Collections.Generic;

/// <summary>
/// Gives NestedResults an empty CurveData for every curve, layer and sub-index, so the loaders and
/// exporters can index it directly.
/// </summary>
internal sealed class GraphInitializer
{
    public static void InitializeNestedResults(MainForm form)
    {
        for (int index = 0; index < form.Markers.Count; index++)
        {
            List<List<CurveData>> layers = new List<List<CurveData>>();
            for (int layer = 0; layer < form.Layers.Count; layer++)
            {
                List<CurveData> steps = new List<CurveData>();
                // One entry per multiplier step, as SeriesStorage writes and reads them.
                for (int subIndex = 0; subIndex < form.Layers[layer].GetMultiplier(); subIndex++)
                {
                    steps.Add(new CurveData());
                }
                layers.Add(steps);
            }
            form.NestedResults.Add(layers);
        }
    }
}
