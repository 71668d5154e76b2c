/*
 * Refreshes the series on the form's tab pages after settings change. ApplyAllSettings walks each
 * tab group, and by each series' Target it either copies a computed summary into the series style
 * or, for chart targets, gathers per-layer flags and passes the pane to one of two UpdateChart
 * overloads. The overload is chosen by which template list holds the pane's template: input and
 * output templates get a data reload that uses the flags, while vertical and surface templates
 * only get their curve settings reapplied. The tab menus are refreshed once at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class ChartChannelUpdater
{
    /// <summary>
    /// Exceptions raised in the Node and Zone cases are not caught here; only the chart updates
    /// catch their own.
    /// </summary>
    public static void ApplyAllSettings(MainForm form)
    {
        // Starts at 1, so tab page 0 and TabGroups[0] are never visited; TabGroups needs an entry
        // for every index up to TabPages.Count - 1.
        for (int k = 1; k < form.TabControl.TabPages.Count; k++)
        {
            foreach (Catalog series in form.TabGroups[k])
            {
                switch (series.Target)
                {
                    case SelectionTarget.Node:
                        // One summary feeds both axes: MinX and MinY get Minimum, MaxX and MaxY
                        // get Maximum, and Errors and Values both receive summary.Values.
                        SampleSummary summary = SampleSummary.ComputeRange(series.Style.Mode);
                        series.Style.Errors = summary.Values;
                        series.Style.Values = summary.Values;
                        series.Style.MinX = summary.Minimum;
                        series.Style.MaxX = summary.Maximum;
                        series.Style.MinY = summary.Minimum;
                        series.Style.MaxY = summary.Maximum;
                        break;
                    case SelectionTarget.Zone:
                        // Same assignments as the Node case, with the numbers taken from
                        // StatisticsResult.ComputeSummary.
                        StatisticsResult statistics = StatisticsResult.ComputeSummary(series.Style.Mode);
                        series.Style.Errors = statistics.Values;
                        series.Style.Values = statistics.Values;
                        series.Style.MinX = statistics.Minimum;
                        series.Style.MaxX = statistics.Maximum;
                        series.Style.MinY = statistics.Minimum;
                        series.Style.MaxY = statistics.Maximum;
                        break;
                    case SelectionTarget.Chart:
                        // One inner list per layer, in layer order, holding the first
                        // GetMultiplier() entries of that layer's Flags; a layer with multiplier 3
                        // contributes Flags[0], Flags[1] and Flags[2]. index always equals k1, so
                        // flags[index] is the list just added.
                        List<List<bool>> flags = new List<List<bool>>();
                        int index = 0;
                        for (int k1 = 0; k1 < form.Layers.Count; k1++)
                        {
                            flags.Add(new List<bool>());
                            for (int k2 = 0; k2 < form.Layers[k1].GetMultiplier(); k2++)
                            {
                                flags[index].Add(form.Layers[k1].Flags[k2]);
                            }
                            index += 1;
                        }

                        // The four template lists share no entry, so at most one UpdateChart call
                        // runs per series, and a template in none of them leaves the pane
                        // unchanged.
                        if (InputCharts.Contains(series.PaneState.Template)) UpdateChart(form, series, flags);
                        if (OutputCharts.Contains(series.PaneState.Template)) UpdateChart(form, series, flags);

                        if (VerticalCharts.Contains(series.PaneState.Template)) UpdateChart(form, series);
                        if (SurfaceCharts.Contains(series.PaneState.Template)) UpdateChart(form, series);

                        break;
                    default:
                        break;
                }

            }
        }
        // Runs once after every tab is processed, using the currently selected tab index.
        form.UpdateTabMenus(form.TabControl.SelectedIndex);
    }

    /// <summary>
    /// Loads data for the pane's selected source, then reapplies curve settings and turns auto
    /// scaling on. Any exception is swallowed, and the pane is left with no curves and blank
    /// titles.
    /// </summary>
    private static void UpdateChart(MainForm form, Catalog series, List<List<bool>> flags)
    {
        try
        {
            // An Index of -1 means no data source is set: nothing is looked up or loaded, and only
            // the curve settings are applied.
            var selected = series.PaneState.Index > -1 ? form.ModelData.PendingEdges[Convert.ToInt32(series.PaneState.Index)].Number : -1;
            // Only a non-negative Index triggers a full data load.
            if (series.PaneState.Index > -1) DataImporter.StartFullLoad(series.PaneState.Index, flags, ResourceStringCache.GetString(123441509), true);
            CurveSettingsBuilder.ApplyCurveSettings(form, series.PaneState);
            series.PaneState.AutoScale = true;
        }
        catch (Exception ex)
        {
            series.PaneState.Curves.Clear();
            series.PaneState.Title = string.Empty;
            series.PaneState.XAxisTitle = string.Empty;
            series.PaneState.YAxisTitle = string.Empty;
        }
    }

    /// <summary>
    /// Reapplies curve settings without loading any data.
    /// </summary>
    private static void UpdateChart(MainForm form, Catalog series)
    {
        try
        {
            CurveSettingsBuilder.ApplyCurveSettings(form, series.PaneState);
            series.PaneState.AutoScale = true;
        }
        catch (Exception ex)
        {
            // Unlike the overload that loads data, this one leaves Title untouched on failure.
            series.PaneState.Curves.Clear();
            series.PaneState.XAxisTitle = string.Empty;
            series.PaneState.YAxisTitle = string.Empty;
        }
    }

    /// <summary>
    /// Templates that use the data-loading overload, together with OutputCharts.
    /// </summary>
    private static List<ToolKind> InputCharts = new List<ToolKind> 
    { 
    ToolKind.zgInputXACC, ToolKind.zgInputXVEL, ToolKind.zgInputXDIS, ToolKind.zgInputXSA, ToolKind.zgInputXSV, ToolKind.zgInputXSD, ToolKind.zgInputXPHASE, ToolKind.zgInputXFFT, ToolKind.zgInputXPS,
    ToolKind.zgInputYACC, ToolKind.zgInputYVEL, ToolKind.zgInputYDIS, ToolKind.zgInputYSA, ToolKind.zgInputYSV, ToolKind.zgInputYSD, ToolKind.zgInputYPHASE, ToolKind.zgInputYFFT, ToolKind.zgInputYPS
    
    };
    private static List<ToolKind> OutputCharts = new List<ToolKind> 
    { 
    ToolKind.zgOutputXACC, ToolKind.zgOutputXVEL, ToolKind.zgOutputXDIS, ToolKind.zgOutputXSA, ToolKind.zgOutputXSV, ToolKind.zgOutputXSD, ToolKind.zgOutputXPHASE, ToolKind.zgOutputXFFT, ToolKind.zgOutputXPS, ToolKind.zgOutputXTF, ToolKind.zgOutputXSR,
    ToolKind.zgOutputYACC, ToolKind.zgOutputYVEL, ToolKind.zgOutputYDIS, ToolKind.zgOutputYSA, ToolKind.zgOutputYSV, ToolKind.zgOutputYSD, ToolKind.zgOutputYPHASE, ToolKind.zgOutputYFFT, ToolKind.zgOutputYPS, ToolKind.zgOutputYTF, ToolKind.zgOutputYSR
    
    };
    /// <summary>
    /// Templates that, together with SurfaceCharts, only get their curve settings reapplied.
    /// </summary>
    private static List<ToolKind> VerticalCharts = new List<ToolKind> 
    { 
    ToolKind.VertDensity, ToolKind.VertPoisson, ToolKind.VertShear, ToolKind.Vs, ToolKind.VertDamping, ToolKind.VertXAcc, ToolKind.VertYAcc, ToolKind.VertSxx, ToolKind.VertSyy, ToolKind.VertSxy, ToolKind.VertEps
    };
    private static List<ToolKind> SurfaceCharts = new List<ToolKind>
    {
        ToolKind.xSuperficialAcc, ToolKind.ySuperficialAcc, ToolKind.xSuperficialAmp, ToolKind.ySuperficialAmp
    };
}
