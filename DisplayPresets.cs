/*
 * Sets up the layer list and visibility presets of a MainForm. BuildLayerList appends one group of
 * series to the form's tab groups. ApplyDefaultVisibility writes a visibility flag and 100 for
 * each tool kind into ModelPart slot 0, adds a section preset and then calls
 * DrawingExporter.InitializeViews. ApplyAlternateVisibility writes the same slot 0 with fixed
 * flags, so whichever of the two runs last decides the values.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// Holds only static methods; the public constructor does nothing.
/// </summary>
internal sealed class DisplayPresets
{
    public DisplayPresets()
    {
    }

    public static void BuildLayerList(MainForm form)
    {

        // Get a list of layers
        List<Catalog> layers = new List<Catalog>();

        // The order of these Add calls is the order of the series in the new group; only the grid
        // series is created with true.
        layers.Add(SeriesFactory.CreateModelSeries(false));
        layers.Add(SeriesFactory.CreateRegionSeries(false));
        layers.Add(SeriesFactory.CreateLithologySeries(false));
        layers.Add(SeriesFactory.CreateGridSeries(true));
        layers.Add(SeriesFactory.CreateGridVirtualSeries(false));
        layers.Add(SeriesFactory.CreateZoneSelectSeries(false));
        layers.Add(SeriesFactory.CreateBoundarySeries(false));
        layers.Add(SeriesFactory.CreatePolylineSeries(false));
        layers.Add(SeriesFactory.CreateBlockSeries(false));
        layers.Add(SeriesFactory.CreateDxfSeries(false));
        layers.Add(SeriesFactory.CreateSegmentHighlightSeries(false));
        layers.Add(SeriesFactory.CreateSegmentSelectSeries(false));
        layers.Add(SeriesFactory.CreateVertexSelectSeries(false));
        layers.Add(SeriesFactory.CreateWaterTableSeries(false));
        layers.Add(SeriesFactory.CreateMarkSeries(false));
        layers.Add(SeriesFactory.CreateFixSeries(false));
        layers.Add(SeriesFactory.CreateNodeNumberSeries(false));
        layers.Add(SeriesFactory.CreateZoneNumberSeries(false));
        layers.Add(SeriesFactory.CreateOutNumSeries(false));
        layers.Add(SeriesFactory.CreateSliceNumSeries(false));
        layers.Add(SeriesFactory.CreateMeasureSeries(false));
        // The whole list goes in as one new group at the end of TabGroups, so each call adds
        // another group.
        form.TabGroups.Add(layers);

    }
    /// <summary>
    /// Metódo para listar as propriedades dos layers e passa para a lista de camadas da malha
    /// </summary>
    public static void ApplyDefaultVisibility(MainForm form)
    {
        // Default
        ModelPart.SetItemValue(0, ToolKind.Model, form.ShowModelItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.Region, form.ShowRegionItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.Mark, form.ShowMarkItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.Fix, form.ShowFixItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.NodeNumber, form.ShowNodeNumbersItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.ZoneNumber, form.ShowZoneNumbersItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.OutNum, form.ShowOutputNumbersItem.Checked, 100);
        ModelPart.SetItemValue(0, ToolKind.SliceNum, form.ShowSliceNumbersItem.Checked, 100);
        // Polyline visibility follows the polyline mode menu item, not a show item like the kinds
        // above.
        ModelPart.SetItemValue(0, ToolKind.Polyline, form.PolylineModeItem.Checked, 100);
        // From here on no value depends on the form; Grid is the only kind passed true.
        ModelPart.SetItemValue(0, ToolKind.Lithology, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
        ModelPart.SetItemValue(0, ToolKind.GridVirtual, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Limits, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Boundary, false, 100);
        ModelPart.SetItemValue(0, ToolKind.zoneSelectd, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Block, false, 100);
        ModelPart.SetItemValue(0, ToolKind.DXF, false, 100);
        ModelPart.SetItemValue(0, ToolKind.WaterTable, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Measure, false, 100);

        // Seção
        form.ViewPresets.Add(new ModelPart(form.ModelData.Gap, form.ModelData.Thickness, form.ModelData.Radius-form.ModelData.Gap, form.ModelData.Bias- form.ModelData.Thickness, form.ReportItems.ConvertAll(item => item.Name()), ResourceStringCache.GetString(123392051)));
        // The first preset is the whole-mesh view the rubber band filters with: it takes the
        // materials as they now stand as well.
        form.ViewPresets[0].Names = form.ViewPresets[form.ViewPresets.Count - 1].Names;

        // Called last, once ViewPresets already holds the new section preset and preset 0 has its
        // names.
        DrawingExporter.InitializeViews(form);
    }

    /// <summary>
    /// Métodjo para conjunto exportação para CAD 
    /// </summary>
    public static void ApplyAlternateVisibility(MainForm form)
    {
        // Same slot 0 and same 100 as the default method, so these calls overwrite it; Model, Grid
        // and Block get true and every other kind written here gets false.
        ModelPart.SetItemValue(0, ToolKind.Model, true, 100);
        ModelPart.SetItemValue(0, ToolKind.Region, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Mark, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Fix, false, 100);
        ModelPart.SetItemValue(0, ToolKind.NodeNumber, false, 100);
        ModelPart.SetItemValue(0, ToolKind.ZoneNumber, false, 100);
        ModelPart.SetItemValue(0, ToolKind.OutNum, false, 100);
        // SliceNum has no call in this method, so it keeps the value from the last earlier write.
        ModelPart.SetItemValue(0, ToolKind.Polyline, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Lithology, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Grid, true, 100);
        ModelPart.SetItemValue(0, ToolKind.GridVirtual, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Limits, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Boundary, false, 100);
        ModelPart.SetItemValue(0, ToolKind.zoneSelectd, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Block, true, 100);
        ModelPart.SetItemValue(0, ToolKind.DXF, false, 100);
        ModelPart.SetItemValue(0, ToolKind.WaterTable, false, 100);
        ModelPart.SetItemValue(0, ToolKind.Measure, false, 100);
    }

}
