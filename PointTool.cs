/*
 * Turns stochastic material settings into one sampled value per finite element, draws a text
 * summary and a colour legend onto a WinForms paint surface, and runs the mouse-driven point,
 * polyline-vertex and circle tools on the model canvas. Each static class keeps its own static
 * MainForm (or mainForm) reference, which must be assigned before its methods run. SampleValue
 * relies on the RandomExtensions draws and keeps a running carry between calls, so the order in
 * which elements are sampled matters. The two painters share MainForm.PendingUpdates as a vertical
 * text cursor: each drawn line moves it down by MainForm.DefaultPointSize, so later painting
 * starts below earlier output. PointTool swaps sets of canvas mouse handlers in and out and keeps
 * the circle and drag state in static fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;


//======================================================================
public static class ValueSampler
{
    public static MainForm MainForm;
    /// <summary>
    /// Running offset added to the upper end of the height-derived range. After each height-based
    /// sample it holds that sample's max - min, so the value grows along a run of elements with the
    /// same material; it is cleared by ResetCarry or by a material change.
    /// </summary>
    static float carry = 0;
    /// <summary>
    /// Call before a new pass over the elements so the first height-based sample does not inherit
    /// the previous pass's carry.
    /// </summary>
    public static void ResetCarry()
    {
        carry = 0;
    }
    /// <summary>
    /// Returns one sampled material value for the element. Parameter3 supplies the settings by
    /// default; when Parameter3.IsLogarithmic is set, Parameter4 supplies them instead. Later steps can
    /// overwrite the value in a fixed order: the formula for FixState, then the formula for
    /// ExportState, then the height range, then the random draw.
    /// </summary>
    public static float SampleValue(Random random, Element element)
    {
        // MaterialIndex is used directly as an index into ReportItems. The static MainForm must
        // already be set.
        StochasticVariable variable = MainForm.ReportItems[element.MaterialIndex];
        float value, mean, max, min, stdDev;
        List<float> heights;
        bool isRandom, fromHeight, isSquared, symmetric;
        isRandom = variable.Parameter3.Visible;
        fromHeight = variable.Parameter3.IsAutoScale;
        // Fields map to roles as follows: Minimum is the mean, Maximum is the max, Scale is the
        // min and Offset is the standard deviation. The uniform bounds lower and upper start out
        // as the same min and max.
        mean = variable.Parameter3.Minimum;
        max = variable.Parameter3.Maximum;
        min = variable.Parameter3.Scale;
        stdDev = variable.Parameter3.Offset;
        float gradient = variable.Parameter3.LowerBound;
        float referenceLength = variable.Parameter3.UpperBound;
        isSquared = variable.Parameter3.IsLogarithmic;
        symmetric = variable.Parameter3.IsLocked;
        float lower = variable.Parameter3.Scale;
        float upper = variable.Parameter3.Maximum;
        // Default result, used when none of the later steps replaces it. The Parameter4 branch
        // swaps it for Threshold().
        value = variable.Scale();
        if (variable.Parameter3.IsLogarithmic == true)
        {
            isRandom = variable.Parameter4.Visible;
            fromHeight = variable.Parameter4.IsAutoScale;
            mean = variable.Parameter4.Minimum;
            max = variable.Parameter4.Maximum;
            min = variable.Parameter4.Scale;
            stdDev = variable.Parameter4.Offset;
            gradient = variable.Parameter4.LowerBound;
            referenceLength = variable.Parameter4.UpperBound;
            // This reads Parameter3.IsLogarithmic, not Parameter4, so the squaring step later in this
            // method still follows Parameter3's flag.
            isSquared = variable.Parameter3.IsLogarithmic;
            symmetric = variable.Parameter4.IsLocked;
            lower = variable.Parameter4.Scale;
            upper = variable.Parameter4.Maximum;
            value = variable.Threshold();
        }
        // The formula path gives the evaluator eight values from the variable and seven from the
        // element. The parser resolves variable names through EvaluateFunction and functions
        // through EvaluateConstant, then evaluates the text returned by Unit().
        if (variable.FixState() == CheckState.Indeterminate)
        {
            ModelEvaluator evaluator;
            evaluator = new ModelEvaluator();
            evaluator.Scale = variable.Mean();
            evaluator.Offset = variable.Weight();
            evaluator.Gain = variable.Threshold();
            evaluator.Bias = variable.Coefficient();
            evaluator.Threshold = variable.Minimum();
            evaluator.Damping = variable.Maximum();
            evaluator.Stiffness = variable.Spread();
            evaluator.Mass = variable.Offset();
            evaluator.Pressure = element.Stress;
            evaluator.Density = element.NetStress;
            evaluator.Width = element.Strength;
            evaluator.Height = element.Response;
            evaluator.Speed = element.Preload;
            evaluator.Angle = element.Offset;
            evaluator.Weight = element.Weight;

            ExpressionParser parser;
            parser = new ExpressionParser();
            parser.AddVariableHandler(new ExpressionParser.NameResolver(evaluator.EvaluateFunction));
            parser.AddFunctionHandler(new ExpressionParser.ValidatorCallbackOne(evaluator.EvaluateConstant));
            value = (float)parser.Evaluate(variable.Unit());
        }
        // Same evaluator set-up as the FixState step, but it evaluates the text from Description()
        // and then converts the result with v*v*Mean()/9.81. For example, v = 2 and Mean() = 19.62
        // give 2*2*19.62/9.81 = 8. When both states are Indeterminate, this result replaces the
        // FixState one.
        if (variable.ExportState() == CheckState.Indeterminate)
        {
            ModelEvaluator exportEvaluator;
            exportEvaluator = new ModelEvaluator();
            exportEvaluator.Scale = variable.Mean();
            exportEvaluator.Offset = variable.Weight();
            exportEvaluator.Gain = variable.Threshold();
            exportEvaluator.Bias = variable.Coefficient();
            exportEvaluator.Threshold = variable.Minimum();
            exportEvaluator.Damping = variable.Maximum();
            exportEvaluator.Stiffness = variable.Spread();
            exportEvaluator.Mass = variable.Offset();
            exportEvaluator.Pressure = element.Stress;
            exportEvaluator.Density = element.NetStress;
            exportEvaluator.Width = element.Strength;
            exportEvaluator.Height = element.Response;
            exportEvaluator.Speed = element.Preload;
            exportEvaluator.Angle = element.Offset;
            exportEvaluator.Weight = element.Weight;

            ExpressionParser exportParser;
            exportParser = new ExpressionParser();
            exportParser.AddVariableHandler(new ExpressionParser.NameResolver(exportEvaluator.EvaluateFunction));
            exportParser.AddFunctionHandler(new ExpressionParser.ValidatorCallbackOne(exportEvaluator.EvaluateConstant));
            value = (float)exportParser.Evaluate(variable.Description());
            value = value * value * variable.Mean() / 9.81f;
        }
        // The range comes from the element's height difference. The Y values of the first four
        // nodes give span = max − min, rounded to 4 decimals. Then max = min +
        // gradient*span/referenceLength + carry, and the mean is the midpoint. Example: min 10,
        // gradient 2, span 3, referenceLength 1.5 and carry 0 give max 14 and mean 12. GetNodes()
        // must return at least four nodes.
        if (fromHeight == true)
        {
            heights = new List<float>();
            heights.Add(element.GetNodes()[0].Y);
            heights.Add(element.GetNodes()[1].Y);
            heights.Add(element.GetNodes()[2].Y);
            heights.Add(element.GetNodes()[3].Y);
            float span = Convert.ToSingle(Math.Round(heights.Max() - heights.Min(), 4));
            max = min + gradient * span / referenceLength + carry;
            mean = (min + max) / 2;
            // Without the symmetric flag, the deviation is set to one eighth of the range. That
            // way ±4 deviations cover exactly min to max: for 10..14, stdDev = 0.5.
            if (symmetric == false)
            {
                stdDev = (max - min) / 8;
            }
            if (symmetric == false)
            {
                lower = min;
                upper = max;
            }
            else if (symmetric == true)
            {
                // With the symmetric flag, the deviation keeps its parameter value and the uniform
                // bounds become middle ± 4*stdDev. For example, a middle of 12 and stdDev 0.25
                // give bounds 11 to 13, whatever min and max are.
                float middle = (max + min) / 2;
                lower = middle - 4 * stdDev;
                upper = middle + 4 * stdDev;
            }
        }
        else if (variable.FixState() == CheckState.Indeterminate)
        {
            mean = value;
            min = mean - mean * (float)variable.Parameter3.TickInterval / 100f;
            max = mean + mean * (float)variable.Parameter3.TickInterval / 100f;
            stdDev = (max - min) / 8;
        }
        // The draw happens only when the active parameter's Visible flag is set. Otherwise value
        // stays whatever the earlier steps left.
        if (isRandom == true)
        {
            switch (variable.Distribution)
            {
                case StochasticVariable.dstType.Linear:
                    // Linear is not a draw. Outside height mode, max is reset to Scale() or
                    // Threshold() according to isSquared. In height mode, the height-derived max
                    // is returned as it is.
                    if (fromHeight == false)
                    {
                        if (isSquared == false)
                        {
                            max = variable.Scale();
                        }
                        if (isSquared == true)
                        {
                            max = variable.Threshold();
                        }
                    }
                    value = max;
                    break;
                case StochasticVariable.dstType.LogNormal:
                    value = Convert.ToSingle(random.NextLogNormal(mean, stdDev));
                    break;
                case StochasticVariable.dstType.Normal:
                    // The truncated normal only returns positive values, so this case can never
                    // give zero or a negative value.
                    value = Convert.ToSingle(random.NextTruncatedNormal(Convert.ToDouble(mean), Convert.ToDouble(stdDev)));
                    break;
                case StochasticVariable.dstType.Uniform:
                    // Uniform uses lower and upper, not min and max. They differ only in the
                    // symmetric height case or after the Parameter3/Parameter4 swap.
                    value = Convert.ToSingle(random.NextUniform(lower, upper));
                    break;
                case StochasticVariable.dstType.None: break;
            }
            // Squared parameters convert the drawn value with v*v*Parameter1.Minimum/9.81. For
            // example, a v of 3 with a mean of 9.81 gives 9. This conversion applies only to
            // random draws.
            if (isSquared == true)
            {
                value = value * value * variable.Parameter1.Minimum / 9.81f;
            }
        }
        // After a height-based sample, carry is set to this element's max - min for the next call.
        // If the element has a predecessor in the same NodesByLayer[Kind] list (index Role-1) with
        // a different MaterialIndex, carry is reset to 0. An element with Role 0 keeps the carry.
        if (fromHeight == true)
        {
            carry = max - min;
            if (element.Role - 1 >= 0)
            {
                if (element.MaterialIndex != MainForm.ModelData.NodesByLayer[element.Kind][element.Role - 1].MaterialIndex)
                {
                    carry = 0;
                }
            }
        }
        return value;
    }
}


internal static class SummaryPainter2
{
    public static MainForm MainForm;
    /// <summary>
    /// Draws one summary block per region, using the single series whose Style.Title is "OK".
    /// Single throws unless exactly one series matches.
    /// </summary>
    public static void Paint(PaintEventArgs e)
    {
        Catalog.Labels.Single(label => label.Name == "OK");
        Catalog catalog = MainForm.ChartSeries.Single(item => item.Style.Title == "OK");

        // The per-region Enabled flags are rebuilt as all true whenever their count no longer
        // matches the number of regions. The indexing below then cannot go out of range.
        if (catalog.Style.Enabled.Count != MainForm.ModelData.Regions.Count)
        {
            catalog.Style.Enabled = new List<bool>();
            foreach (AnalysisResult result in MainForm.ModelData.Regions)
            {
                catalog.Style.Enabled.Add(true);
            }
        }
        for (int i = 0; i < MainForm.ModelData.Regions.Count(); i++)
        {
            if (catalog.Style.Enabled[i])
            {
                PaintResult(e, i);
            }
        }
    }
    /// <summary>
    /// Writes the region's text lines at x = 0, moving the shared PendingUpdates cursor down one
    /// DefaultPointSize after each line. The final double step leaves a blank line before the next
    /// region. The region number shown is index + 1, and MinStress is divided by 1000 before
    /// formatting.
    /// </summary>
    static void PaintResult(PaintEventArgs e, int index)
    {
        AnalysisResult result = MainForm.ModelData.Regions[index];
        e.Graphics.DrawString(ResourceStringCache.GetString(123442260) + (index + 1) + ResourceStringCache.GetString(123382029) + result.Label, new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382020) + (result.MinStress / 1000f).ToString(ResourceStringCache.GetString(123381830)) + ResourceStringCache.GetString(123382059), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123442298), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123442207) + result.MaxStress.ToString(ResourceStringCache.GetString(123380117)) + ResourceStringCache.GetString(123382238) + result.MinDisplacement.ToString(ResourceStringCache.GetString(123380117)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        e.Graphics.DrawString(ResourceStringCache.GetString(123442223) + result.MaxDisplacement.ToString(ResourceStringCache.GetString(123380117)) + ResourceStringCache.GetString(123382238) + result.Threshold.ToString(ResourceStringCache.GetString(123380117)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), ChartViewModes.BlackBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
    }
}


/// <summary>
/// Holds four independent float lists. The constructor starts each one empty. Getters return the
/// stored list object itself, so callers add to it in place, while setters replace the whole
/// reference.
/// </summary>
public class FloatSeriesSet
{
    List<float> first;
    List<float> second;
    List<float> third;
    List<float> fourth;
    
    public FloatSeriesSet()
    {
        SetFirst(new List<float>());
        SetSecond(new List<float>());
        SetThird(new List<float>());
        SetFourth(new List<float>());
    }
    public List<float> GetFirst()
    {
        return first;
    }
    public void SetFirst(List<float> values)
    {
        first = values;
    }
    public List<float> GetSecond()
    {
        return second;
    }
    public void SetSecond(List<float> values)
    {
        second = values;
    }
    public List<float> GetThird()
    {
        return third;
    }
    public void SetThird(List<float> values)
    {
        third = values;
    }
    public List<float> GetFourth()
    {
        return fourth;
    }
    public void SetFourth(List<float> values)
    {
        fourth = values;
    }
}


public static class RandomExtensions
{
    /// <summary>
    /// Draws z with the Box–Muller sine form and returns mean + stdDev*z. It redraws until the
    /// result is strictly positive, so the output is a normal distribution cut off at zero. Each
    /// try uses two NextDouble calls.
    /// </summary>
    public static double NextTruncatedNormal(this Random random, double mean, double stdDev)
    {
        double result = 1;
        double u1;
        double u2;
        double z;
        
        do
        {
            u1 = random.NextDouble();
            u2 = random.NextDouble();
            z = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            result = mean + stdDev * z;
        }
        while (!(result > 0));
        return (double)result;
    }
    /// <summary>
    /// Takes a Box–Muller z and returns exp(mu + sigma*z), the lognormal draw whose own mean and
    /// deviation are mean and stdDev: sigma² = ln(1 + stdDev²/mean²), mu = ln(mean) - sigma²/2.
    /// mean must be above 0: otherwise no draw is positive and the retry loop never ends.
    /// </summary>
    public static double NextLogNormal(this Random random, double mean, double stdDev)
    {
        double result = 1;
        double u1;
        double u2;
        double z;
        // Example: mean 1 and stdDev 1 give sigma = sqrt(ln 2) ≈ 0.833. The location term ln(mean)
        // - sigma²/2 is then about −0.347.
        double sigma = Math.Sqrt(Math.Log(1 + stdDev * stdDev / (mean * mean)));

        do
        {
            u1 = random.NextDouble();
            u2 = random.NextDouble();
            z = Math.Sqrt(-2.0 * Math.Log(u1)) * Math.Sin(2.0 * Math.PI * u2);
            result = Math.Exp(Math.Log(mean) - sigma * sigma / 2 + sigma * z);
        }
        while (!(result > 0));
        return (double)result;
    }
    /// <summary>
    /// Inverse-CDF sample from a triangular distribution on [min, max] peaking at mode. Example:
    /// min 0, max 10, mode 5 and u = 0.25 fall below the split point 0.5 and give sqrt(0.25*10*5) ≈
    /// 3.54. Requires max &gt; min.
    /// </summary>
    public static double NextTriangular(this Random random, double min, double max, double mode)
    {
        double u = random.NextDouble();
        if (u < (mode - min) / (max - min))
        {
            return min + Math.Sqrt(u * (max - min) * (mode - min));    
        }
        else
        {
            return max - Math.Sqrt((1 - u) * (max - min) * (max - mode));
        }
    }
    /// <summary>
    /// NextDouble lies in [0, 1), so the result lies in [min, max). Swapped bounds give values in
    /// (max, min] instead.
    /// </summary>
    public static double NextUniform(this Random random, double min, double max)
    {
        return ( random.NextDouble() ) * (max - min) + min;
    }
    public static bool NextBool(this Random random)
    {
        // Next(2) returns 0 or 1, so each result is true for 1.
        return random.Next(2) > 0;
    }
    /// <summary>
    /// For each position i, swaps it with a random index j in 0..i, where j may equal i. It works
    /// on any non-generic IList in place.
    /// </summary>
    public static void Shuffle(this Random random,System.Collections.IList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            int j = random.Next(0, i+1);
            object temp = list[j];
            list[j] = list[i];
            list[i] = temp;
        }
    }
    /// <summary>
    /// Returns count values from 1 to range with no repeats, for count up to range. Each pick comes
    /// from the 1..range-i remaining slots and is then moved past the values already taken. The
    /// SortedSet visits those values in ascending order, so each bump can push the pick past later
    /// taken values too. Example: range 5, taken {2, 3}, raw pick 2 → 3 → 4.
    /// </summary>
    public static int[] PickDistinct(this Random random, int range, int count)
    {
        List<int> picks = new List<int>();
        SortedSet<int> taken = new SortedSet<int>();
        int pick;
        for (int i = 0; i < count; i++) 
        {
            pick = random.Next(1, (range+1) - i);
            foreach (int used in taken)
            {
                if (pick >= used) 
                {
                    pick++;
                }
            }
            picks.Add(pick);
            taken.Add(pick);
        }
        return picks.ToArray();
    }
}


internal static class LegendPainter2
{
    public static MainForm MainForm;
    /// <summary>
    /// Sets up the static ColorMapper from the series style, with MaxX as the low end and MaxY as
    /// the high end. It then draws evenly spaced colour samples from MaxX to MaxY, one per text
    /// line, followed by a label and the step size. Everything is stacked on the shared
    /// PendingUpdates cursor.
    /// </summary>
    public static void DrawLegend(PaintEventArgs e, Catalog catalog)
    {
        int count;
        int factor;
        SolidBrush textBrush = new SolidBrush(Color.Black);
        Pen borderPen = new Pen(Color.Black, 1);
        ColorMapper.MinValue = catalog.Style.MaxX;
        ColorMapper.MaxValue = catalog.Style.MaxY;
        ColorMapper.ColorScale = catalog.Style.ColorScale;
        ColorMapper.ShowLegend = catalog.Style.ShowLegend;
        count = 0;
        if (catalog.Style.FillStyle == SeriesStyle.FillKind.Line)
        {
            // Line style uses Precision entries. The step is (MaxY - MaxX)/(count - 1), so both
            // ends are included: MaxX 0, MaxY 10 and Precision 5 give 0, 2.5, 5, 7.5, 10.
            count = catalog.Style.Precision;
            float step = (catalog.Style.MaxY - catalog.Style.MaxX) / (count - 1);
            List<float> values = new List<float>();
            for (int i = 0; i < count; i++)
            {
                values.Add(catalog.Style.MaxX + i * step);
            }
            for (int j = 0; j < count; j++)
            {
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(255, ColorMapper.GetColor(values[j]))))
                {
                    Pen linePen = new Pen(ColorMapper.GetColor(values[j]), 2);
                    // The two end values are drawn as two short dashes at x 10–15 and 20–25, and
                    // every other value as one line from 10 to 25. The line sits half a text line
                    // below the current cursor.
                    if (values[j] == catalog.Style.MaxY || values[j] == catalog.Style.MaxX)
                    {
                        e.Graphics.DrawLine(linePen, 10, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2), 15, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2));
                        e.Graphics.DrawLine(linePen, 20, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2), 25, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2));
                    }
                    else
                    {
                        e.Graphics.DrawLine(linePen, 10, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2), 25, (int)(MainForm.PendingUpdates + MainForm.DefaultPointSize / 2));
                    }
                }
                e.Graphics.DrawString(values[j].ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), textBrush, 30, MainForm.PendingUpdates);
                MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
            }
        }
        if (catalog.Style.FillStyle == SeriesStyle.FillKind.Solid)
        {
            // Solid style always draws 12 swatches, each a filled 15×15 square at x = 10 with a
            // black 1-pixel border.
            count = 12;
            float step = (catalog.Style.MaxY - catalog.Style.MaxX) / (count - 1);
            List<float> levels = new List<float>();
            for (int i = 0; i < count; i++)
            {
                levels.Add(catalog.Style.MaxX + i * step);
            }
            for (int j = 0; j < count; j++)
            {
                using (SolidBrush fill = new SolidBrush(Color.FromArgb(255, ColorMapper.GetColor(levels[j]))))
                {
                    e.Graphics.FillRectangle(fill, 10, MainForm.PendingUpdates, 15, 15);
                    e.Graphics.DrawRectangle(borderPen, 10, MainForm.PendingUpdates, 15, 15);
                }
                e.Graphics.DrawString(levels[j].ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), textBrush, 30, MainForm.PendingUpdates);
                MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
            }
        }
        // Adds a fixed 5-pixel gap before the two footer lines.
        MainForm.PendingUpdates = MainForm.PendingUpdates + 5;
        if (catalog.Style.Mode == ToolKind.Damping)
        {
            factor = 100;
        }
        else
        {
            factor = 1;
        }
        e.Graphics.DrawString(ResourceStringCache.GetString(123382103), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), textBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
        // The footer shows the spacing between legend entries, multiplied by 100 when the style's
        // Mode is Damping. Example: Solid style, MaxX 0 and MaxY 1.1 give a step of 0.1, shown as
        // 10 in Damping mode. count is the value set by whichever fill branch ran.
        e.Graphics.DrawString(ResourceStringCache.GetString(123442385) + (factor * (catalog.Style.MaxY - catalog.Style.MaxX) / (count - 1)).ToString(ResourceStringCache.GetString(123382140)), new Font(ResourceStringCache.GetString(123400955), 8f, FontStyle.Regular), textBrush, 0, MainForm.PendingUpdates);
        MainForm.PendingUpdates = MainForm.PendingUpdates + MainForm.DefaultPointSize;
    }
}

internal static class PointTool
{
    static MainForm mainForm;
    /// <summary>
    /// Centre of the circle being drawn or edited. It is shared by the create, move and resize
    /// handlers, and passed to the edit dialogs.
    /// </summary>
    public static PointF AnchorPoint;
    public static float radius;
    /// <summary>
    /// First clicked point in diameter mode. The centre is kept at the midpoint between it and the
    /// cursor.
    /// </summary>
    static PointF diameterStart;
    /// <summary>
    /// Set on a left press near the centre and cleared only by the next left press in GrabCenter.
    /// While it is set, ResizeRadius does not resize.
    /// </summary>
    static bool draggingCenter;
    static bool draggingRadius;
    static bool draggingVertex;
    /// <summary>
    /// Index into ModelData.Points found by FindVertex, or -1 when no point is near. MoveVertex and
    /// the vertex dialog use it.
    /// </summary>
    static int vertexIndex;
    /// <summary>
    /// Stores the form and subscribes the mode's mouse handlers. Calling it twice without ResetTool
    /// attaches each handler twice.
    /// </summary>
    public static void SetMode(MainForm form, ModeKind mode)
    {
        mainForm = form;
        switch (mode)
        {
            // The empty NoOp handler on MouseUp keeps the subscribe and unsubscribe pairs
            // symmetric with ResetTool.
            case ModeKind.Points:
                CanvasOverlay.EnableOverlay(true, true);
                mainForm.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Points;
                mainForm.Canvas.MouseDown += new MouseEventHandler(AddPoint);
                mainForm.Canvas.MouseMove += new MouseEventHandler(UpdateCursor);
                mainForm.Canvas.MouseUp += new MouseEventHandler(NoOp);
                break;
            case ModeKind.Polyline:
                PolygonSelector.Activate(false, true, true, false);
                CanvasOverlay.EnableOverlay(true, false);
                ModelPart.SetItemValue(0, ToolKind.Polyline, true, 100);
                mainForm.PolylineModeItem.Checked = true;
                mainForm.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Points;
                mainForm.Canvas.MouseDown += new MouseEventHandler(FinishPolyline);
                break;
            // Circle creation runs in three steps: press to set the centre, drag with the left
            // button to size it, release to switch to the editing handlers (see FinishCircle).
            case ModeKind.CenterCircle:
                mainForm.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Points;
                mainForm.Canvas.MouseDown += new MouseEventHandler(SetCenter);
                mainForm.Canvas.MouseMove += new MouseEventHandler(DragRadius);
                mainForm.Canvas.MouseUp += new MouseEventHandler(FinishCircle);
                break;
            case ModeKind.DiameterCircle:
                mainForm.Canvas.SelectionMode = GLView.GLCanvas2D.SelectMode.Points;
                mainForm.Canvas.MouseDown += new MouseEventHandler(StartDiameter);
                mainForm.Canvas.MouseMove += new MouseEventHandler(DragDiameter);
                mainForm.Canvas.MouseUp += new MouseEventHandler(FinishCircle);
                break;
        }
    }
    /// <summary>
    /// Leaves every tool mode. It clears the preview and overlay and replaces Points with a new
    /// list, so code holding the old list keeps its contents. A -= with a freshly created delegate
    /// removes a matching subscription because delegate equality compares method and target.
    /// Detaching AddPoint, UpdateCursor and NoOp twice removes up to two copies of each.
    /// </summary>
    public static void ResetTool()
    {
        mainForm.CurrentEditMode = MainForm.EditMode.None;
        CirclePreview.Clear();
        CanvasOverlay.StopOverlay();
        mainForm.ModelData.Points = new List<PointF>();
        mainForm.Canvas.Invalidate();
        mainForm.Canvas.MouseDown -= new MouseEventHandler(SetCenter);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(DragRadius);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(StartDiameter);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(DragDiameter);
        mainForm.Canvas.MouseUp -= new MouseEventHandler(FinishCircle);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(GrabCenter);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(MoveCenter);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(GrabRadius);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(ResizeRadius);
        mainForm.Canvas.MouseUp -= new MouseEventHandler(ReleaseRadius);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(AddPoint);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(UpdateCursor);
        mainForm.Canvas.MouseUp -= new MouseEventHandler(NoOp);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(AddPoint);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(UpdateCursor);
        mainForm.Canvas.MouseUp -= new MouseEventHandler(NoOp);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(HandleVertexDown);
        mainForm.Canvas.MouseMove -= new MouseEventHandler(MoveVertex);
        mainForm.Canvas.MouseUp -= new MouseEventHandler(ReleaseVertex);
        mainForm.Canvas.MouseDown -= new MouseEventHandler(FinishPolyline);
    }
    static void SetCenter(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            AnchorPoint = mainForm.CursorWorldPoint;
        }
    }
    static void DragRadius(object sender, MouseEventArgs e) 
    {
        if (e.Button == MouseButtons.Left)
        {
            // Orthogonal snapping: when the mode is on and a selection exists, the cursor is
            // replaced by the selection's coordinates before the radius is measured. The same rule
            // appears in every drag handler.
            if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
            {
                mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
                mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
            }
            radius = Geometry.Distance(AnchorPoint, mainForm.CursorWorldPoint);
            float diameter = radius * 2;
            // CirclePreview.Update takes a diameter, so the radius is doubled here.
            CirclePreview.Update(AnchorPoint, diameter, true);
            mainForm.Canvas.Invalidate();
        }
    }
    static void StartDiameter(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            diameterStart = mainForm.CursorWorldPoint;
        }
    }
    static void DragDiameter(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
            {
                mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
                mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
            }
            // The centre follows the midpoint of the two ends of the diameter. Example: start
            // (0,0) and cursor (4,2) give centre (2,1) and radius √5 ≈ 2.24.
            AnchorPoint = new PointF((diameterStart.X + mainForm.CursorWorldPoint.X) / 2, (diameterStart.Y + mainForm.CursorWorldPoint.Y) / 2);
            radius = Geometry.Distance(AnchorPoint, mainForm.CursorWorldPoint);
            float diameter = radius * 2;
            CirclePreview.Update(AnchorPoint, diameter, true);
            mainForm.Canvas.Invalidate();
        }
    }
    /// <summary>
    /// On left release, the creation handlers of both circle modes are removed and the editing
    /// handlers are added. Later drags therefore move or resize the finished circle instead of
    /// starting a new one.
    /// </summary>
    static void FinishCircle(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            CirclePreview.Highlighted = false;
            mainForm.Canvas.MouseDown -= new MouseEventHandler(SetCenter);
            mainForm.Canvas.MouseMove -= new MouseEventHandler(DragRadius);
            mainForm.Canvas.MouseDown -= new MouseEventHandler(StartDiameter);
            mainForm.Canvas.MouseMove -= new MouseEventHandler(DragDiameter);
            mainForm.Canvas.MouseUp -= new MouseEventHandler(FinishCircle);
            mainForm.Canvas.MouseDown += new MouseEventHandler(GrabCenter);
            mainForm.Canvas.MouseMove += new MouseEventHandler(MoveCenter);
            mainForm.Canvas.MouseDown += new MouseEventHandler(GrabRadius);
            mainForm.Canvas.MouseMove += new MouseEventHandler(ResizeRadius);
            mainForm.Canvas.MouseUp += new MouseEventHandler(ReleaseRadius);
        }
    }
    static void GrabCenter(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left) 
        {
            draggingCenter = false;
            if (IsNearCenter()) 
            {
                draggingCenter = true;
            }
        }
        // A right click near the centre opens the non-modal edit dialog with index -1. It is not
        // offered while a radius drag is in progress.
        if (e.Button == MouseButtons.Right && draggingRadius == false && IsNearCenter()) 
        {
            PointEditDialog dialog = new PointEditDialog(mainForm, ResourceStringCache.GetString(123342179), AnchorPoint, radius, -1);
            dialog.Show();
        }
    }
    static void MoveCenter(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left && draggingCenter)
        {
            if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
            {
                mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
                mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
            }
            AnchorPoint = mainForm.CursorWorldPoint;
            CirclePreview.Update(AnchorPoint, radius * 2, false); 
            mainForm.Canvas.Invalidate();
        }
    }
    static bool IsNearCenter()
    {
        // Near means strictly closer than the height returned by GeometryHelper.ToSize(10f),
        // measured in world coordinates.
        if (Geometry.Distance(mainForm.CursorWorldPoint, AnchorPoint) < GeometryHelper.ToSize(10f).Height)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Shares MouseDown with GrabCenter. A left press near the ring starts a radius drag, and any
    /// left press elsewhere cancels it.
    /// </summary>
    static void GrabRadius(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            draggingRadius = IsNearCircle();
        }
        if (e.Button == MouseButtons.Right && IsNearCircle())
        {
            PointEditDialog dialog = new PointEditDialog(mainForm, ResourceStringCache.GetString(123342206), AnchorPoint, radius, -1);
            dialog.Show();
        }
    }
    static void ResizeRadius(object sender, MouseEventArgs e)
    {
        // A resize happens only while the ring was grabbed and the centre was not. Any other move
        // just sets the preview's highlight when the cursor hovers over the ring. The canvas is
        // redrawn in both cases.
        if (e.Button == MouseButtons.Left && draggingCenter == false && draggingRadius)
        {
            if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
            {
                mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
                mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
            }
            radius = Geometry.Distance(mainForm.CursorWorldPoint, AnchorPoint);
            CirclePreview.Update(AnchorPoint, radius * 2, true);
        }
        else
        {
            CirclePreview.Highlighted = IsNearCircle();
        }
        mainForm.Canvas.Invalidate();
    }
    static void ReleaseRadius(object sender, MouseEventArgs e)
    {
        draggingRadius = false;
    }
    /// <summary>
    /// Tests a band of the tolerance on either side of the radius, with strict bounds. Example:
    /// radius 5 and tolerance 1 accept distances strictly between 4 and 6.
    /// </summary>
    static bool IsNearCircle()
    {
        float distance = Geometry.Distance(mainForm.CursorWorldPoint, AnchorPoint);
        if (distance > radius - GeometryHelper.ToSize(10f).Height)
        {
            if (distance < radius + GeometryHelper.ToSize(10f).Height)
            {
                return true;
            }
        }
        return false;
    }
    public static void AddPoint(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            mainForm.ModelData.Points.Add(mainForm.CursorWorldPoint);
        }
    }
    public static void UpdateCursor(object sender, MouseEventArgs e)
    {
        if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
        {
            mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
            mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
        }
        mainForm.Canvas.Invalidate();
    }
    public static void NoOp(object sender, MouseEventArgs e)
    {

    }
    public static void HandleVertexDown(object sender, MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Left)
        {
            draggingVertex = false;
            if (FindVertex())
            {
                draggingVertex = true;
            }
        }
        // Unlike the circle dialogs, the vertex dialog is opened modally with ShowDialog, and it
        // receives the index of the grabbed vertex.
        if (e.Button == MouseButtons.Right && FindVertex())
        {
            PointEditDialog form;
            form = new PointEditDialog(mainForm, ResourceStringCache.GetString(123342089), AnchorPoint, radius, vertexIndex);
            form.ShowDialog();
        }
    }
    public static void MoveVertex(object sender, MouseEventArgs e)
    {
        if ((e.Button == MouseButtons.Left) && (draggingVertex))
        {
            if (mainForm.IsOrthogonalMode == true && ActiveSelection.Current != null)
            {
                mainForm.CursorWorldPoint.X = ActiveSelection.Current.X;
                mainForm.CursorWorldPoint.Y = ActiveSelection.Current.Y;
            }
            // Overwrites the stored point in place. The vertex index stays valid only while Points
            // is not reordered during the drag.
            mainForm.ModelData.Points[vertexIndex] = mainForm.CursorWorldPoint;
            mainForm.Canvas.Invalidate();
        }
    }
    public static void ReleaseVertex(object sender, MouseEventArgs e)
    {
        draggingVertex = false;
    }
    /// <summary>
    /// Finds the first stored point within the tolerance of the cursor. IndexOf gives the same
    /// index the loop found, because any earlier equal point would already have matched.
    /// </summary>
    static bool FindVertex()
    {
        foreach (PointF point in mainForm.ModelData.Points)
        {
            if (Geometry.Distance(mainForm.CursorWorldPoint, point) < GeometryHelper.ToSize(10f).Height)
            {
                vertexIndex = mainForm.ModelData.Points.IndexOf(point);
                return true;
            }
        }
        vertexIndex = -1;
        return false;
    }
    /// <summary>
    /// Acts only on a left click in Mirror edit mode. It appends the points of every open shape in
    /// ExtraSections, working on a snapshot list. Each closed shape shows an error box instead.
    /// Once at least one point exists, the polyline tool is switched off.
    /// </summary>
    public static void FinishPolyline(object sender, MouseEventArgs e)
    {
        if (mainForm.CurrentEditMode == MainForm.EditMode.Mirror && e.Button == MouseButtons.Left)
        {
            foreach (Shape shape in mainForm.ExtraSections.Where(section => section.Points != null).ToList<Shape>())
            {
                if (!shape.IsClosed)
                {
                    foreach (PointF point in shape.Points)
                    {
                        mainForm.ModelData.Points.Add(point);
                    }
                }
                else 
                {
                    MessageBox.Show(ResourceStringCache.GetString(123443670), Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            StatusUpdater.UpdateStatusText();
            if (mainForm.ModelData.Points.Count > 0) 
            {
                ModelPart.SetItemValue(0, ToolKind.Polyline, false, 100);
                mainForm.PolylineModeItem.Checked = false;
                PolygonSelector.Deactivate();
                mainForm.MeasureToolState.UncheckOtherTools(null);
                mainForm.Canvas.Invalidate();
            }
        }
    }
}
