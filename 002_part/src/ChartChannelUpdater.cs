using System;
using System.Collections.Generic;
using System.Linq;

internal sealed class ChartChannelUpdater
{
    /// <summary>
    /// Tab 0 is skipped; every later tab's catalogs get their stored ranges or chart settings
    /// recomputed, and then the selected tab is refreshed.
    /// </summary>
    public static void ApplyAllSettings(MainForm xma1)
    {
        for (int k = 1; k < xma1.TabControl.TabPages.Count; k++)
        {
            foreach (Catalog io in xma1.TabGroups[k])
            {
                switch (io.Target)
                {
                    case SelectionTarget.Node:
                        // The same summary is written to both value fields and both min/max pairs,
                        // which resets any narrower range that was set before.
                        SampleSummary xox = SampleSummary.ComputeRange(io.Style.Mode);
                        io.Style.Errors = xox.Values;
                        io.Style.Values = xox.Values;
                        io.Style.MinX = xox.Minimum;
                        io.Style.MaxX = xox.Maximum;
                        io.Style.MinY = xox.Minimum;
                        io.Style.MaxY = xox.Maximum;
                        break;
                    case SelectionTarget.Zone:
                        StatisticsResult zs = StatisticsResult.ComputeSummary(io.Style.Mode);
                        io.Style.Errors = zs.Values;
                        io.Style.Values = zs.Values;
                        io.Style.MinX = zs.Minimum;
                        io.Style.MaxX = zs.Maximum;
                        io.Style.MinY = zs.Minimum;
                        io.Style.MaxY = zs.Maximum;
                        break;
                    case SelectionTarget.Chart:
                        // One flag list per layer, sized by that layer's multiplier; Flags must
                        // hold at least that many entries.
                        List<List<bool>> ax = new List<List<bool>>();
                        int axa = 0;
                        for (int k1 = 0; k1 < xma1.Layers.Count; k1++)
                        {
                            ax.Add(new List<bool>());
                            for (int k2 = 0; k2 < xma1.Layers[k1].GetMultiplier(); k2++)
                            {
                                ax[axa].Add(xma1.Layers[k1].Flags[k2]);
                            }
                            axa += 1;
                        }

                        // Input and output charts reload their data with the layer flags; vertical
                        // and surface charts only reapply their curve settings.
                        if (InputCharts.Contains(io.PaneState.Template)) UpdateChart(xma1, io, ax);
                        if (OutputCharts.Contains(io.PaneState.Template)) UpdateChart(xma1, io, ax);

                        if (VerticalCharts.Contains(io.PaneState.Template)) UpdateChart(xma1, io);
                        if (SurfaceCharts.Contains(io.PaneState.Template)) UpdateChart(xma1, io);

                        break;
                    default:
                        break;
                }

            }
        }
        xma1.UpdateTabMenus(xma1.TabControl.SelectedIndex);
    }

    private static void UpdateChart(MainForm xma1, Catalog xoo, List<List<bool>> xb)
    {
        try
        {
            // The index is used before the -1 check on the next line, so an Index of -1 throws here
            // and ends up in the catch below.
            var selected = xma1.ModelData.PendingEdges[Convert.ToInt32(xoo.PaneState.Index)].Number;
            // Only a non-negative Index triggers a full data load.
            if (xoo.PaneState.Index > -1) DataImporter.StartFullLoad(xoo.PaneState.Index, xb, ResourceStringCache.GetString(123441509), true);
            CurveSettingsBuilder.ApplyCurveSettings(xma1, xoo.PaneState);
            // The chart is marked done only when loading and the settings both succeeded.
            xoo.PaneState.AutoScale = true;
        }
        catch (Exception ex)
        {
            // On any failure the chart's entries and text fields are cleared instead of leaving
            // them half-applied.
            xoo.PaneState.Curves.Clear();
            xoo.PaneState.Title = string.Empty;
            xoo.PaneState.XAxisTitle = string.Empty;
            xoo.PaneState.YAxisTitle = string.Empty;
        }
    }

    private static void UpdateChart(MainForm xma1, Catalog xoo)
    {
        try
        {
            CurveSettingsBuilder.ApplyCurveSettings(xma1, xoo.PaneState);
            xoo.PaneState.AutoScale = true;
        }
        catch (Exception ex)
        {
            // Unlike the overload that loads data, this one leaves Title untouched on failure.
            xoo.PaneState.Curves.Clear();
            xoo.PaneState.XAxisTitle = string.Empty;
            xoo.PaneState.YAxisTitle = string.Empty;
        }
    }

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
    private static List<ToolKind> VerticalCharts = new List<ToolKind> 
    { 
    ToolKind.VertDensity, ToolKind.VertPoisson, ToolKind.VertShear, ToolKind.Vs, ToolKind.VertDamping, ToolKind.VertXAcc, ToolKind.VertYAcc, ToolKind.VertSxx, ToolKind.VertSyy, ToolKind.VertSxy, ToolKind.VertEps
    };
    private static List<ToolKind> SurfaceCharts = new List<ToolKind>
    {
        ToolKind.xSuperficialAcc, ToolKind.ySuperficialAcc, ToolKind.xSuperficialAmp, ToolKind.ySuperficialAmp
    };
}
