/*
 * Rebuilds a ZedGraph pane configuration's curve list and title for the plot kind named by its
 * Template, using segment data already held in DataImporter's static lists. For most kinds a
 * builder class produces the curves, and the method then finds the peak of a static series on that
 * builder class. It uses the peak's position to look up a value in the first segment's buffer,
 * which it formats into the title between cached resource strings. The output kinds pair red
 * curves from the created segments with a hidden blue Input copy of the loaded Average curve. The
 * profile and surface kinds draw straight onto the form's chart instead. Around the branches,
 * BinEdge, NearField and FarField curves are noted on entry and carried into the new list
 * afterwards, and the StdDev and envelope curves are hidden.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using ZedGraph;

/// <summary>
/// Has no fields of its own. Its only method works on config and on the static data of DataImporter
/// and the plotter classes. Every curve-building branch reads loadedSegments[0] or
/// createdSegments[0], so the list it uses needs at least one segment before the call.
/// </summary>
public sealed class CurveSettingsBuilder
{
    /// <summary>
    /// Changes config in place. The zg templates replace Curves with a new list and overwrite
    /// Title. The Vert and surface templates leave both alone and plot through form.ChartControl,
    /// which is the only use of form. Each branch is a separate if on Template. A Template that
    /// matches no branch leaves Curves as the original list, so only the hiding and carry-over
    /// steps at the end act on it.
    /// </summary>
    public static void ApplyCurveSettings(MainForm form, GraphPaneState config)
    {
        // Numeric format string fetched once by resource id and applied to every number placed in
        // a title by the branches below.
        string format = ResourceStringCache.GetString(123381830);

        // Stays null unless a BinEdge curve is found in the list as it is on entry.
        CurveItem binCurve = null;
        // Captured before any branch can replace config.Curves, so the curve can be added to
        // whichever list Curves holds at the end. A value of -1 means there was none, and it also
        // gates the re-add.
        int binCurveIndex = config.Curves.FindIndex(o => o.Tag == "BinEdge");

        if (binCurveIndex > -1) binCurve = config.Curves[binCurveIndex];

        // Only whether this is -1 matters: it switches the FarField carry-over at the end on or
        // off. Convert.ToString turns a null Tag into a string that fails the comparison, so
        // untagged curves are skipped.
        int nearFieldIndex = config.Curves.FindIndex(o => Convert.ToString(o.Tag) == "NearField");
        // The source of this query is fixed now as the list object Curves references on entry, but
        // no filtering happens yet. Assigning a new list to config.Curves in a branch does not
        // change that source.
        var output = config.Curves.Where(o => Convert.ToString(o.Tag) == "FarField");

        // Input acceleration. Curves for the loaded segments are built in blue. The title then
        // reports the largest value of PlotHelper.sampleValues and the GetBuffer1 entry at the
        // same position in the first loaded segment.
        if (config.Template == ToolKind.zgInputXACC)
        {
            config.Curves = PlotHelper.CreateMeasuredCurves(DataImporter.loadedSegments, Color.Blue);
            // Sorting descending and taking the first element yields the maximum, or the element
            // type's default when the series is empty. For sampleValues [2, 7, 7, 3], max is 7.
            var max = PlotHelper.sampleValues.OrderByDescending(o => o).FirstOrDefault();
            // IndexOf returns the first position holding max, so ties go to the lowest index: [2,
            // 7, 7, 3] gives maxIndex 1. On an empty series the default is not found and maxIndex
            // is -1.
            var maxIndex = PlotHelper.sampleValues.ToList().IndexOf(max);
            // Resource strings alternate with two formatted numbers: the peak, then the first
            // loaded segment's GetBuffer1 value at the peak's index. The series and GetBuffer1
            // must therefore line up position for position, and the buffer must be at least as
            // long as the series.
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439284),
                max.ToString(format),
                ResourceStringCache.GetString(123439450),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Same title pattern as the X acceleration input, but the curves come from
        // PlotHelper.CreateAxisCurves. The peak is still read from PlotHelper.sampleValues after
        // that call.
        if (config.Template == ToolKind.zgInputYACC)
        {
            config.Curves = PlotHelper.CreateAxisCurves(DataImporter.loadedSegments, Color.Blue);
            var max = PlotHelper.sampleValues.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = PlotHelper.sampleValues.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439284),
                max.ToString(format),
                ResourceStringCache.GetString(123439450),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Velocity input. Curves come from GraphBuilder.CreateAverageCurves and the peak from
        // GraphBuilder.SecondSeries. Its own pair of resource strings surrounds the peak value.
        if (config.Template == ToolKind.zgInputXVEL)
        {
            config.Curves = GraphBuilder.CreateAverageCurves(DataImporter.loadedSegments, Color.Blue);
            var max = GraphBuilder.SecondSeries.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = GraphBuilder.SecondSeries.ToList().IndexOf(max);
            // The printed peak comes from a second Max() call over SecondSeries. maxIndex was
            // derived from max on the line above.
            config.Title = string.Concat(
                ResourceStringCache.GetString(123443079),
                GraphBuilder.SecondSeries.Max().ToString(format),
                ResourceStringCache.GetString(123443091),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Y velocity input. The curves come from GraphBuilder.CreateSecondSeriesCurves, and the
        // title is built the same way from SecondSeries and GetBuffer1.
        if (config.Template == ToolKind.zgInputYVEL)
        {
            config.Curves = GraphBuilder.CreateSecondSeriesCurves(DataImporter.loadedSegments, Color.Blue);
            var max = GraphBuilder.SecondSeries.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = GraphBuilder.SecondSeries.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123443079),
                GraphBuilder.SecondSeries.Max().ToString(format),
                ResourceStringCache.GetString(123443091),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Displacement input. DisplacementCurves.zgCreateInputXdis builds the blue curves, and the
        // peak of DisplacementCurves.Range_ZgXDis picks the GetBuffer1 entry shown in the title.
        if (config.Template == ToolKind.zgInputXDIS)
        {
            config.Curves = DisplacementCurves.zgCreateInputXdis(DataImporter.loadedSegments, Color.Blue);
            var max = DisplacementCurves.Range_ZgXDis.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = DisplacementCurves.Range_ZgXDis.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439373),
                DisplacementCurves.Range_ZgXDis.Max().ToString(format),
                ResourceStringCache.GetString(123439385),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Y displacement input built by DisplacementCurves.zgCreateInputYDis, with the same title
        // strings as the X displacement case.
        if (config.Template == ToolKind.zgInputYDIS)
        {
            config.Curves = DisplacementCurves.zgCreateInputYDis(DataImporter.loadedSegments, Color.Blue);
            var max = DisplacementCurves.Range_ZgXDis.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = DisplacementCurves.Range_ZgXDis.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439373),
                DisplacementCurves.Range_ZgXDis.Max().ToString(format),
                ResourceStringCache.GetString(123439385),
                DataImporter.loadedSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Surface acceleration input. The title starts with Paths.Position, then shows the peak of
        // Range_ZginXSurfAccel and the GetBuffer2 entry at its index next to that entry's
        // reciprocal. For example, an entry of 0.25 is printed beside 4. The 1f literal makes this
        // floating-point division, so a zero entry gives an infinite value rather than an
        // exception.
        if (config.Template == ToolKind.zgInputXSA)
        {
            config.Curves = SlopePlotter.zgCreateInputXSurfAccel(DataImporter.loadedSegments, Color.Blue);
            // Max() replaces the descending sort used above; IndexOf still picks the first
            // position that holds the value.
            var max = SlopePlotter.Range_ZginXSurfAccel.Max();
            var maxIndex = SlopePlotter.Range_ZginXSurfAccel.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439497),
                SlopePlotter.Range_ZginXSurfAccel.Max().ToString(format),
                ResourceStringCache.GetString(123439515),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y surface acceleration input, built by SlopePlotter.zgCreateInputYSurfAccel, with the
        // same title layout as the X case.
        if (config.Template == ToolKind.zgInputYSA)
        {
            config.Curves = SlopePlotter.zgCreateInputYSurfAccel(DataImporter.loadedSegments, Color.Blue);
            var max = SlopePlotter.Range_ZginXSurfAccel.Max();
            var maxIndex = SlopePlotter.Range_ZginXSurfAccel.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439497),
                SlopePlotter.Range_ZginXSurfAccel.Max().ToString(format),
                ResourceStringCache.GetString(123439515),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Surface velocity input from ShearCurves. The layout matches the surface acceleration
        // title, but its own resource strings surround the peak of Range_ZgInXSurfVelocity.
        if (config.Template == ToolKind.zgInputXSV)
        {
            config.Curves = ShearCurves.zgCreateInputXSurfVelocity(DataImporter.loadedSegments, Color.Blue);
            var max = ShearCurves.Range_ZgInXSurfVelocity.Max();
            var maxIndex = ShearCurves.Range_ZgInXSurfVelocity.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443036),
                ShearCurves.Range_ZgInXSurfVelocity.Max().ToString(format),
                ResourceStringCache.GetString(123443054),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y surface velocity input built by ShearCurves.zgCreateInputYSurfVelocity.
        if (config.Template == ToolKind.zgInputYSV)
        {
            config.Curves = ShearCurves.zgCreateInputYSurfVelocity(DataImporter.loadedSegments, Color.Blue);
            var max = ShearCurves.Range_ZgInXSurfVelocity.Max();
            var maxIndex = ShearCurves.Range_ZgInXSurfVelocity.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443036),
                ShearCurves.Range_ZgInXSurfVelocity.Max().ToString(format),
                ResourceStringCache.GetString(123443054),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Surface displacement input from SlopeDisplacementPlotter. The peak of Range_ZgInXsdf
        // selects the GetBuffer2 entry and its reciprocal for the title.
        if (config.Template == ToolKind.zgInputXSD)
        {
            config.Curves = SlopeDisplacementPlotter.zgCreateInputXsdf(DataImporter.loadedSegments, Color.Blue);
            var max = SlopeDisplacementPlotter.Range_ZgInXsdf.Max();
            var maxIndex = SlopeDisplacementPlotter.Range_ZgInXsdf.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442839),
                SlopeDisplacementPlotter.Range_ZgInXsdf.Max().ToString(format),
                ResourceStringCache.GetString(123442849),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y surface displacement input built by SlopeDisplacementPlotter.zgCreateInputYsdf.
        if (config.Template == ToolKind.zgInputYSD)
        {
            config.Curves = SlopeDisplacementPlotter.zgCreateInputYsdf(DataImporter.loadedSegments, Color.Blue);
            var max = SlopeDisplacementPlotter.Range_ZgInXsdf.Max();
            var maxIndex = SlopeDisplacementPlotter.Range_ZgInXsdf.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442839),
                SlopeDisplacementPlotter.Range_ZgInXsdf.Max().ToString(format),
                ResourceStringCache.GetString(123442849),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Spectrum input. The title prints no amplitude, only the GetBuffer3 entry at the peak of
        // Range_ZgFFT. Its reciprocal comes first and the raw entry second, the reverse of the
        // surface cases.
        if (config.Template == ToolKind.zgInputXFFT)
        {
            config.Curves = FftCurves.zgCreateInputXfft(DataImporter.loadedSegments, Color.Blue);
            // Max and first-index lookup in one expression. Ties keep the lowest index, so a
            // Range_ZgFFT of [1, 5, 5] gives maxIndex 1.
            var maxIndex = FftCurves.Range_ZgFFT.ToList().IndexOf(FftCurves.Range_ZgFFT.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439405),
                (1f / DataImporter.loadedSegments[0].GetBuffer3()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                DataImporter.loadedSegments[0].GetBuffer3()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y spectrum input built by FftCurves.zgCreateInputYfft, with the same title as the X
        // spectrum.
        if (config.Template == ToolKind.zgInputYFFT)
        {
            config.Curves = FftCurves.zgCreateInputYfft(DataImporter.loadedSegments, Color.Blue);
            var maxIndex = FftCurves.Range_ZgFFT.ToList().IndexOf(FftCurves.Range_ZgFFT.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439405),
                (1f / DataImporter.loadedSegments[0].GetBuffer3()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                DataImporter.loadedSegments[0].GetBuffer3()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }

        // Power spectrum input. Like the spectrum case it prints no peak value, but it reads
        // GetBuffer2 and puts the raw entry before its reciprocal.
        if (config.Template == ToolKind.zgInputXPS)
        {
            config.Curves = PowerSpectrumPlotter.zgCreateInputXpowerSpec(DataImporter.loadedSegments, Color.Blue);
            var maxIndex = PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.ToList().IndexOf(PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y power spectrum input built by PowerSpectrumPlotter.zgCreateInputYpowerSpec.
        if (config.Template == ToolKind.zgInputYPS)
        {
            config.Curves = PowerSpectrumPlotter.zgCreateInputYpowerSpec(DataImporter.loadedSegments, Color.Blue);
            var maxIndex = PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.ToList().IndexOf(PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.loadedSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.loadedSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }

        // Output acceleration. The loaded segments are built once only to take their Average
        // curve, relabelled Input and hidden. The visible list is then built from the created
        // segments in red, and the input curve is appended to it.
        if (config.Template == ToolKind.zgOutputXACC)
        {
            // The string indexer finds the curve by label, so this relies on the builder labelling
            // one curve with ResultKind.Average's name.
            CurveItem curve = PlotHelper.CreateMeasuredCurves(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            // Kept in the list for comparison but not drawn.
            curve.IsVisible = false;

            // This builder call on createdSegments comes after the one on the loaded data, so
            // sampleValues is read below after both calls.
            config.Curves = PlotHelper.CreateMeasuredCurves(DataImporter.createdSegments, Color.Red);
            // Appended after every created curve, so the Input curve sits last in the list.
            config.Curves.Add(curve);
            var max = PlotHelper.sampleValues.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = PlotHelper.sampleValues.ToList().IndexOf(max);
            // The peak's index is applied to createdSegments[0], not to the loaded data the hidden
            // curve came from.
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439284),
                max.ToString(format),
                ResourceStringCache.GetString(123439450),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Y output acceleration: the same two-pass pattern using PlotHelper.CreateAxisCurves for
        // both the hidden Input curve and the red list.
        if (config.Template == ToolKind.zgOutputYACC)
        {
            CurveItem curve = PlotHelper.CreateAxisCurves(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = PlotHelper.CreateAxisCurves(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = PlotHelper.sampleValues.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = PlotHelper.sampleValues.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439284),
                max.ToString(format),
                ResourceStringCache.GetString(123439450),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Output velocity: the hidden Input curve and the red list both come from
        // GraphBuilder.CreateAverageCurves, and the title reads GraphBuilder.SecondSeries after
        // the second call.
        if (config.Template == ToolKind.zgOutputXVEL)
        {
            CurveItem curve = GraphBuilder.CreateAverageCurves(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = GraphBuilder.CreateAverageCurves(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = GraphBuilder.SecondSeries.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = GraphBuilder.SecondSeries.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123443079),
                GraphBuilder.SecondSeries.Max().ToString(format),
                ResourceStringCache.GetString(123443091),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Y output velocity, with both passes made by GraphBuilder.CreateSecondSeriesCurves.
        if (config.Template == ToolKind.zgOutputYVEL)
        {
            CurveItem curve = GraphBuilder.CreateSecondSeriesCurves(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = GraphBuilder.CreateSecondSeriesCurves(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = GraphBuilder.SecondSeries.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = GraphBuilder.SecondSeries.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123443079),
                GraphBuilder.SecondSeries.Max().ToString(format),
                ResourceStringCache.GetString(123443091),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Output displacement. The loaded segments give the hidden Input curve and the created
        // segments give the red curves, both through zgCreateInputXdis. The title uses
        // createdSegments[0].GetBuffer1.
        if (config.Template == ToolKind.zgOutputXDIS)
        {
            CurveItem curve = DisplacementCurves.zgCreateInputXdis(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = DisplacementCurves.zgCreateInputXdis(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = DisplacementCurves.Range_ZgXDis.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = DisplacementCurves.Range_ZgXDis.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439373),
                DisplacementCurves.Range_ZgXDis.Max().ToString(format),
                ResourceStringCache.GetString(123439385),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Y output displacement, with both passes made by zgCreateInputYDis.
        if (config.Template == ToolKind.zgOutputYDIS)
        {
            CurveItem curve = DisplacementCurves.zgCreateInputYDis(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = DisplacementCurves.zgCreateInputYDis(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = DisplacementCurves.Range_ZgXDis.OrderByDescending(o => o).FirstOrDefault();
            var maxIndex = DisplacementCurves.Range_ZgXDis.ToList().IndexOf(max);
            config.Title = string.Concat(
                ResourceStringCache.GetString(123439373),
                DisplacementCurves.Range_ZgXDis.Max().ToString(format),
                ResourceStringCache.GetString(123439385),
                DataImporter.createdSegments[0].GetBuffer1()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439470));
        }
        // Output surface acceleration. The layout of entry and reciprocal matches the input case,
        // but the GetBuffer2 values come from createdSegments[0].
        if (config.Template == ToolKind.zgOutputXSA)
        {
            CurveItem curve = SlopePlotter.zgCreateInputXSurfAccel(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = SlopePlotter.zgCreateInputXSurfAccel(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = SlopePlotter.Range_ZginXSurfAccel.Max();
            var maxIndex = SlopePlotter.Range_ZginXSurfAccel.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439497),
                SlopePlotter.Range_ZginXSurfAccel.Max().ToString(format),
                ResourceStringCache.GetString(123439515),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y output surface acceleration, with both passes made by zgCreateInputYSurfAccel.
        if (config.Template == ToolKind.zgOutputYSA)
        {
            CurveItem curve = SlopePlotter.zgCreateInputYSurfAccel(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = SlopePlotter.zgCreateInputYSurfAccel(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = SlopePlotter.Range_ZginXSurfAccel.Max();
            var maxIndex = SlopePlotter.Range_ZginXSurfAccel.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439497),
                SlopePlotter.Range_ZginXSurfAccel.Max().ToString(format),
                ResourceStringCache.GetString(123439515),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Output surface velocity from ShearCurves, with a hidden blue Input curve and red created
        // curves.
        if (config.Template == ToolKind.zgOutputXSV)
        {
            CurveItem curve = ShearCurves.zgCreateInputXSurfVelocity(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = ShearCurves.zgCreateInputXSurfVelocity(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = ShearCurves.Range_ZgInXSurfVelocity.Max();
            var maxIndex = ShearCurves.Range_ZgInXSurfVelocity.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443036),
                ShearCurves.Range_ZgInXSurfVelocity.Max().ToString(format),
                ResourceStringCache.GetString(123443054),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y output surface velocity, with both passes made by zgCreateInputYSurfVelocity.
        if (config.Template == ToolKind.zgOutputYSV)
        {
            CurveItem curve = ShearCurves.zgCreateInputYSurfVelocity(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = ShearCurves.zgCreateInputYSurfVelocity(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = ShearCurves.Range_ZgInXSurfVelocity.Max();
            var maxIndex = ShearCurves.Range_ZgInXSurfVelocity.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443036),
                ShearCurves.Range_ZgInXSurfVelocity.Max().ToString(format),
                ResourceStringCache.GetString(123443054),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Output surface displacement. The peak of Range_ZgInXsdf after the created-segment build
        // indexes createdSegments[0].GetBuffer2.
        if (config.Template == ToolKind.zgOutputXSD)
        {
            CurveItem curve = SlopeDisplacementPlotter.zgCreateInputXsdf(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = SlopeDisplacementPlotter.zgCreateInputXsdf(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = SlopeDisplacementPlotter.Range_ZgInXsdf.Max();
            var maxIndex = SlopeDisplacementPlotter.Range_ZgInXsdf.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442839),
                SlopeDisplacementPlotter.Range_ZgInXsdf.Max().ToString(format),
                ResourceStringCache.GetString(123442849),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y output surface displacement, with both passes made by zgCreateInputYsdf.
        if (config.Template == ToolKind.zgOutputYSD)
        {
            CurveItem curve = SlopeDisplacementPlotter.zgCreateInputYsdf(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = SlopeDisplacementPlotter.zgCreateInputYsdf(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var max = SlopeDisplacementPlotter.Range_ZgInXsdf.Max();
            var maxIndex = SlopeDisplacementPlotter.Range_ZgInXsdf.ToList().IndexOf(max);
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442839),
                SlopeDisplacementPlotter.Range_ZgInXsdf.Max().ToString(format),
                ResourceStringCache.GetString(123442849),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Output spectrum. The title shows the reciprocal and then the raw value of
        // createdSegments[0].GetBuffer3 at the peak of Range_ZgFFT.
        if (config.Template == ToolKind.zgOutputXFFT)
        {
            CurveItem curve = FftCurves.zgCreateInputXfft(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = FftCurves.zgCreateInputXfft(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var maxIndex = FftCurves.Range_ZgFFT.ToList().IndexOf(FftCurves.Range_ZgFFT.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439405),
                (1f / DataImporter.createdSegments[0].GetBuffer3()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                DataImporter.createdSegments[0].GetBuffer3()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y output spectrum, with both passes made by zgCreateInputYfft.
        if (config.Template == ToolKind.zgOutputYFFT)
        {
            CurveItem curve = FftCurves.zgCreateInputYfft(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = FftCurves.zgCreateInputYfft(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var maxIndex = FftCurves.Range_ZgFFT.ToList().IndexOf(FftCurves.Range_ZgFFT.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123439405),
                (1f / DataImporter.createdSegments[0].GetBuffer3()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                DataImporter.createdSegments[0].GetBuffer3()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Output power spectrum. The raw GetBuffer2 entry of the created data is printed first and
        // its reciprocal second.
        if (config.Template == ToolKind.zgOutputXPS)
        {
            CurveItem curve = PowerSpectrumPlotter.zgCreateInputXpowerSpec(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = PowerSpectrumPlotter.zgCreateInputXpowerSpec(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var maxIndex = PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.ToList().IndexOf(PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y output power spectrum, with both passes made by zgCreateInputYpowerSpec.
        if (config.Template == ToolKind.zgOutputYPS)
        {
            CurveItem curve = PowerSpectrumPlotter.zgCreateInputYpowerSpec(DataImporter.loadedSegments, Color.Blue)[ResultKind.Average.ToString()];
            curve.Label.Text = ResultKind.Input.ToString();
            curve.IsVisible = false;

            config.Curves = PowerSpectrumPlotter.zgCreateInputYpowerSpec(DataImporter.createdSegments, Color.Red);
            config.Curves.Add(curve);
            var maxIndex = PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.ToList().IndexOf(PowerSpectrumPlotter.Range_ZgInXpowerSpecDens.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }

        // Transfer ratio. The builder takes the created segments first and the loaded ones second,
        // and no hidden Input curve is added. The peak of Ratios locates an entry in Periods,
        // printed as 1d / period first and the period second. For example, a peak at period 0.5
        // prints 2 and then 0.5. The 1d literal makes this double division.
        if (config.Template == ToolKind.zgOutputXTF)
        {
            config.Curves = TransferRatioPlotter.BuildRatioCurves(DataImporter.createdSegments, DataImporter.loadedSegments, Color.Red);
            // IndexOf runs on Ratios itself, so the first occurrence of the maximum wins and
            // Periods must be at least as long as Ratios.
            var maxIndex = TransferRatioPlotter.Ratios.IndexOf(TransferRatioPlotter.Ratios.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443186),
                (1d / TransferRatioPlotter.Periods[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                TransferRatioPlotter.Periods[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y transfer ratio, built by BuildRatioCurvesSwapped with the same argument order as the X
        // case.
        if (config.Template == ToolKind.zgOutputYTF)
        {
            config.Curves = TransferRatioPlotter.BuildRatioCurvesSwapped(DataImporter.createdSegments, DataImporter.loadedSegments, Color.Red);
            var maxIndex = TransferRatioPlotter.Ratios.IndexOf(TransferRatioPlotter.Ratios.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123443186),
                (1d / TransferRatioPlotter.Periods[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439409),
                TransferRatioPlotter.Periods[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Spectral ratio. The position of the peak of ChartBuilder.PositionStats selects the
        // entry, but the printed values come from createdSegments[0].GetBuffer2, raw value first
        // and reciprocal second.
        if (config.Template == ToolKind.zgOutputXSR)
        {
            config.Curves = ChartBuilder.BuildCurves(DataImporter.createdSegments, DataImporter.loadedSegments, Color.Red);
            var maxIndex = ChartBuilder.PositionStats.IndexOf(ChartBuilder.PositionStats.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }
        // Y spectral ratio, built by ChartBuilder.BuildSecondaryCurves with the same title layout.
        if (config.Template == ToolKind.zgOutputYSR)
        {
            config.Curves = ChartBuilder.BuildSecondaryCurves(DataImporter.createdSegments, DataImporter.loadedSegments, Color.Red);
            var maxIndex = ChartBuilder.PositionStats.IndexOf(ChartBuilder.PositionStats.Max());
            config.Title = string.Concat(
                Paths.Position,
                ResourceStringCache.GetString(123442936),
                DataImporter.createdSegments[0].GetBuffer2()[maxIndex].ToString(format),
                ResourceStringCache.GetString(123439409),
                (1f / DataImporter.createdSegments[0].GetBuffer2()[maxIndex]).ToString(format),
                ResourceStringCache.GetString(123439558));
        }

        // Profile templates. StartGraphBuild runs with config.Ratio and a result kind, and only
        // after that does PlotProfile read GraphDataBuilder.sourceCurve and curveData and draw on
        // the form's chart. Swapping the two calls would plot whatever those static fields held
        // before. config.Curves and config.Title stay as they were.
        if (config.Template == ToolKind.VertDensity) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.DENSIDADE); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same two-step sequence with the POISSON kind.
        if (config.Template == ToolKind.VertPoisson) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.POISSON); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with MODULO_CISALHAMENTO.
        if (config.Template == ToolKind.VertShear) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.MODULO_CISALHAMENTO); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with DAMPING.
        if (config.Template == ToolKind.VertDamping) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.DAMPING); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with ACELERACAO_PARTICULAS.
        if (config.Template == ToolKind.VertXAcc) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.ACELERACAO_PARTICULAS); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with ACELERACAO_PARTICULAS_Y.
        if (config.Template == ToolKind.VertYAcc) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.ACELERACAO_PARTICULAS_Y); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with EFETIVO_TENSOR_SIGMAXX.
        if (config.Template == ToolKind.VertSxx) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.EFETIVO_TENSOR_SIGMAXX); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with EFETIVO_TENSOR_SIGMAYY.
        if (config.Template == ToolKind.VertSyy) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.EFETIVO_TENSOR_SIGMAYY); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with EFETIVO_TENSOR_SIGMAXY.
        if (config.Template == ToolKind.VertSxy) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.EFETIVO_TENSOR_SIGMAXY); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }
        // Same sequence with DILATACAO_VOLUMETRICA.
        if (config.Template == ToolKind.VertEps) { GraphDataBuilder.StartGraphBuild(config.Ratio, GraphDataBuilder.ResultKind.DILATACAO_VOLUMETRICA); ResultWriter.PlotProfile(form.ChartControl, GraphDataBuilder.sourceCurve, GraphDataBuilder.curveData); }

        // Surface amplitude. BuildSeries produces a list from the form, AverageSeries derives a
        // second list from the form and that first list, and PlotAverageCurves draws both on the
        // chart. The first list must exist before the averaging call, and config is not changed.
        if (config.Template == ToolKind.xSuperficialAmp)
        {
            var ListAmp = SeriesBuilder.BuildSeries(form);
            var ListPlus = SeriesBuilder.AverageSeries(form, ListAmp);
            CurvePlotter.PlotAverageCurves(form.ChartControl, ListAmp, ListPlus);
        }
        // Runs the same three calls with the same arguments as the X amplitude template; no axis
        // choice is passed here.
        if (config.Template == ToolKind.ySuperficialAmp)
        {
            var ListAmp = SeriesBuilder.BuildSeries(form);
            var ListPlus = SeriesBuilder.AverageSeries(form, ListAmp);
            CurvePlotter.PlotAverageCurves(form.ChartControl, ListAmp, ListPlus);
        }
        // Surface acceleration. The steps match the amplitude case, but the lists come from
        // SeriesExtractor.ExtractSeries and SeriesExtractor.AverageSeries.
        if (config.Template == ToolKind.xSuperficialAcc)
        {
            var ListAmp = SeriesExtractor.ExtractSeries(form);
            var ListPlus = SeriesExtractor.AverageSeries(form, ListAmp);
            CurvePlotter.PlotAverageCurves(form.ChartControl, ListAmp, ListPlus);
        }
        // Same calls and arguments as the X surface acceleration template.
        if (config.Template == ToolKind.ySuperficialAcc)
        {
            var ListAmp = SeriesExtractor.ExtractSeries(form);
            var ListPlus = SeriesExtractor.AverageSeries(form, ListAmp);
            CurvePlotter.PlotAverageCurves(form.ChartControl, ListAmp, ListPlus);
        }

        // CurveList.IndexOf with a string searches by label and gives -1 when there is no match,
        // which skips the hiding. It runs on whatever list the matched branch left, including the
        // original list when no branch replaced it.
        int curveIndex = config.Curves.IndexOf(ResultKind.StdDev.ToString());
        if (curveIndex > -1)
        {
            // Hides StdDev and the curve right after it, so the list must hold another curve
            // behind StdDev.
            config.Curves[curveIndex].IsVisible = false;
            config.Curves[curveIndex + 1].IsVisible = false;
            // The envelope curves are found by label and are expected to exist whenever a StdDev
            // curve does.
            config.Curves[ResultKind.EnvUp.ToString()].IsVisible = false;
            config.Curves[ResultKind.EnvDw.ToString()].IsVisible = false;
        }

        // Added after the hiding pass, so the positional step above never reaches it, and it keeps
        // the visibility it had on entry.
        if (binCurveIndex > -1) config.Curves.Add(binCurve);
        // Far-field curves are carried over only when a NearField curve was present on entry. They
        // come from the pre-branch list captured by the deferred query; those still in the list,
        // where no branch replaced it, are not added again.
        if (nearFieldIndex > -1) foreach (var item in output.Except(config.Curves).ToList()) config.Curves.Add(item);
    }
}
