/*
 * Supplies values to an expression evaluator and builds banded contour paths over a layered
 * element mesh. ModelEvaluator keeps a set of float settings exposed as plain properties. Its
 * EvaluateConstant and EvaluateFunction handlers compare the requested name, ignoring case, with
 * resource strings in order; the first match wins, and the answer is written back through the
 * event argument or the name is marked undefined. Its random helpers share one Random behind a
 * lock. ContourBuilder reads the static Model and configures the static ColorMapper, then for each
 * value band and mesh layer gathers corner points inside the band and level-crossing points from
 * ExtractPlane, and chains them into one coloured path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;


/// <summary>
/// Holds the settings that named constants resolve to; the properties are plain get/set with no
/// checks, so any float, NaN included, reaches the evaluator unchanged.
/// </summary>
internal sealed class ModelEvaluator
{
    private float scale;
    private float offset;
    private float gain;
    private float bias;
    private float threshold;
    private float damping;
    private float stiffness;
    private float mass;
    private float pressure;
    private float density;
    private float width;
    private float height;
    private float depth;
    private float radius;
    private float speed;
    private float angle;
    private float weight;
    private System.Collections.Generic.List<float> samples;

    /// <summary>
    /// One generator is shared by every instance and thread; System.Random is not thread-safe, so
    /// each helper below draws from it only while holding randomLock.
    /// </summary>
    private static readonly Random random = new Random();
    private static readonly object randomLock = new object();
    #region properties

    public float Scale
    {
        get { return scale; }
        set { scale = value; }
    }
    public float Offset
    {
        get { return offset; }
        set { offset = value; }
    }
    public float Gain
    {
        get { return gain; }
        set { gain = value; }
    }
    public float Bias
    {
        get { return bias; }
        set { bias = value; }
    }
    public float Threshold
    {
        get { return threshold; }
        set { threshold = value; }
    }
    public float Damping
    {
        get { return damping; }
        set { damping = value; }
    }
    public float Stiffness
    {
        get { return stiffness; }
        set { stiffness = value; }
    }
    public float Mass
    {
        get { return mass; }
        set { mass = value; }
    }
    /// <summary>
    /// Read directly by name and also in a derived constant that averages it with twice Width.
    /// </summary>
    public float Pressure
    {
        get { return pressure; }
        set { pressure = value; }
    }
    public float Density
    {
        get { return density; }
        set { density = value; }
    }

    public float Width
    {
        get { return width; }
        set { width = value; }
    }
    public float Height
    {
        get { return height; }
        set { height = value; }
    }
    public float Depth
    {
        get { return depth; }
        set { depth = value; }
    }
    public float Radius
    {
        get { return radius; }
        set { radius = value; }
    }
    public float Speed
    {
        get { return speed; }
        set { speed = value; }
    }
    public float Angle
    {
        get { return angle; }
        set { angle = value; }
    }
    public float Weight
    {
        get { return weight; }
        set { weight = value; }
    }
    public System.Collections.Generic.List<float> Samples
    {
        get { return samples; }
        set { samples = value; }
    }

    #endregion properties

    #region functions

    /// <summary>
    /// Handler for constant lookup. Each branch writes its value back through e.SetValue, and names that
    /// are not recognised are marked Undefined.
    /// </summary>
    internal void EvaluateConstant(object sender, PropertyBag e)
    {
        // The requested name, which every branch below compares with case ignored.
        string name = e.GetName();

        // Branches are tested top to bottom and the first match wins, so if two resource strings
        // held the same text only the earlier branch could be reached. Float settings are widened
        // to double before SetValue, and a few names return fixed values that no setting changes.
        // Two names return weighted means: (Pressure + 2·Width) / 3 and (Density + 2·Height) / 3,
        // so Pressure 3 with Width 6 gives 15 / 3 = 5.
        if (string.Compare(name, ResourceStringCache.GetString(123462286), true) == 0)
            e.SetValue((double)Scale);
        else if (string.Compare(name, ResourceStringCache.GetString(123462299), true) == 0)
            e.SetValue(10000d);
        else if (string.Compare(name, ResourceStringCache.GetString(123462295), true) == 0)
            e.SetValue((double)Offset);
        else if (string.Compare(name, ResourceStringCache.GetString(123462318), true) == 0)
            e.SetValue((double)Gain);
        else if (string.Compare(name, ResourceStringCache.GetString(123462309), true) == 0)
            e.SetValue((double)Bias);
        else if (string.Compare(name, ResourceStringCache.GetString(123462322), true) == 0)
            e.SetValue((double)Threshold);
        else if (string.Compare(name, ResourceStringCache.GetString(123462479), true) == 0)
            e.SetValue((double)Damping);
        else if (string.Compare(name, ResourceStringCache.GetString(123462469), true) == 0)
            e.SetValue((double)Stiffness);
        else if (string.Compare(name, ResourceStringCache.GetString(123462493), true) == 0)
            e.SetValue((double)Mass);
        else if (string.Compare(name, ResourceStringCache.GetString(123462484), true) == 0)
            e.SetValue((double)Pressure);
        else if (string.Compare(name, ResourceStringCache.GetString(123462498), true) == 0)
            e.SetValue((double)Density);
        else if (string.Compare(name, ResourceStringCache.GetString(123462527), true) == 0)
            e.SetValue((double)Width);
        else if (string.Compare(name, ResourceStringCache.GetString(123462517), true) == 0)
            e.SetValue((double)Height);
        else if (string.Compare(name, ResourceStringCache.GetString(123462402), true) == 0)
            e.SetValue((double)((Pressure + 2f * Width) / 3f));
        else if (string.Compare(name, ResourceStringCache.GetString(123462425), true) == 0)
            e.SetValue((double)((Density + 2f * Height) / 3f));
        else if (string.Compare(name, ResourceStringCache.GetString(123462423), true) == 0)
            e.SetValue((double)Speed);
        else if (string.Compare(name, ResourceStringCache.GetString(123462446), true) == 0)
            e.SetValue((double)Angle);
        else if (string.Compare(name, ResourceStringCache.GetString(123391692), true) == 0)
            e.SetValue((double)Weight);
        else if (string.Compare(name, ResourceStringCache.GetString(123462459), true) == 0)
            e.SetValue(101325d);
        else if (string.Compare(name, ResourceStringCache.GetString(123388748), true) == 0)
            e.SetValue(Math.PI);
        else if (string.Compare(name, ResourceStringCache.GetString(123349379), true) == 0)
            e.SetValue(9.80665);
        else
            e.SetStatus(VariableStatus.Undefined);
    }

    /// <summary>
    /// Matches the label with case ignored, checks the argument count before computing, and returns
    /// the result through SetThreshold; a wrong count or an unknown label is reported through
    /// SetSource, and then no result is written.
    /// </summary>
    internal void EvaluateFunction(object sender, ResultEventArgs e)
    {
        string name = e.GetLabel();
        var values = e.GetValues();

        if (string.Compare(name, ResourceStringCache.GetString(123388602), true) == 0)
        {
            // Absolute value of exactly one argument; as in every one-argument branch, zero or two
            // arguments give WrongArgumentCount rather than a partial result.
            if (values.Count == 1) e.SetThreshold(Math.Abs(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462450), true) == 0)
        {
            // Math.Acos returns NaN for inputs outside -1..1, and that NaN is passed on as the
            // result; Asin below behaves the same.
            if (values.Count == 1) e.SetThreshold(Math.Acos(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462607), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Asin(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462596), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Atan(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462609), true) == 0)
        {
            // Arguments are taken in y, x order so the quadrant is kept: (1, -1) gives 3π/4, about
            // 2.356.
            if (values.Count == 2) e.SetThreshold(Math.Atan2(values[0], values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388621), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Cos(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462637), true) == 0)
        {
            // Large inputs overflow to positive infinity; 1000, for example, gives infinity rather
            // than an error.
            if (values.Count == 1) e.SetThreshold(Math.Exp(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388671), true) == 0)
        {
            // Natural logarithm: 0 gives negative infinity and a negative value gives NaN, both
            // passed on as results; Log10 below behaves the same.
            if (values.Count == 1) e.SetThreshold(Math.Log(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462651), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Log10(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462647), true) == 0)
        {
            // Takes exactly two arguments; a third is not ignored but makes the call a wrong
            // count.
            if (values.Count == 2) e.SetThreshold(Math.Max(values[0], values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462541), true) == 0)
        {
            if (values.Count == 2) e.SetThreshold(Math.Min(values[0], values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388756), true) == 0)
        {
            // values[0] raised to values[1]; a negative base with a fractional exponent gives NaN.
            if (values.Count == 2) e.SetThreshold(Math.Pow(values[0], values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462555), true) == 0)
        {
            // The digit count is truncated to an int and clamped to 0..15, the range Math.Round
            // accepts, so (3.14159, 2.9) rounds to two places giving 3.14, and a count of 20 is
            // treated as 15. Midpoints round to even, so (2.5, 0) gives 2.
            if (values.Count == 2) e.SetThreshold(Math.Round(values[0], Math.Max(0, Math.Min(15, (int)values[1]))));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388452), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Sin(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462551), true) == 0)
        {
            // A negative argument gives NaN, which is returned as the result.
            if (values.Count == 1) e.SetThreshold(Math.Sqrt(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388630), true) == 0)
        {
            if (values.Count == 1) e.SetThreshold(Math.Tan(values[0]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462572), true) == 0)
        {
            // Takes no arguments at all; any argument makes it a wrong count. The result lies in
            // [0, 1).
            if (values.Count == 0) e.SetThreshold(NextUnitRandom());
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462584), true) == 0)
        {
            // Arguments are min then max, passed in that order to UniformRandom.
            if (values.Count == 2) e.SetThreshold(UniformRandom((double)values[0], (double)values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123462580), true) == 0)
        {
            // Arguments are mean then standard deviation, passed in that order to NormalRandom.
            if (values.Count == 2) e.SetThreshold(NormalRandom((double)values[0], (double)values[1]));
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388855), true) == 0)
        {
            // Degrees to radians: 180 gives π.
            if (values.Count == 1) e.SetThreshold((double)values[0] * Math.PI / 180d);
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else if (string.Compare(name, ResourceStringCache.GetString(123388699), true) == 0)
        {
            // Radians to degrees: π gives 180.
            if (values.Count == 1) e.SetThreshold((double)values[0] * 180d / Math.PI);
            else e.SetSource(FunctionStatus.WrongArgumentCount);
        }
        else
            e.SetSource(FunctionStatus.Undefined);
    }

    /// <summary>
    /// Scales a unit draw onto [min, max): with min 2, max 5 and a draw of 0.5 the result is 0.5 ×
    /// 3 + 2 = 3.5. If min is greater than max the same formula maps onto the reversed range.
    /// </summary>
    public static double UniformRandom(double min, double max)
    {
        lock (randomLock)
        {
            return random.NextDouble() * (max - min) + min;
        }
    }

    /// <summary>
    /// Uses the same lock as the other helpers, so concurrent callers never touch the shared Random
    /// at once.
    /// </summary>
    public static double NextUnitRandom()
    {
        lock (randomLock)
        {
            return random.NextDouble();
        }
    }

    /// <summary>
    /// Box–Muller transform: two uniform draws give two independent standard normal values z0 and
    /// z1, and their sum divided by √2 is again standard normal, which is then scaled by stdDev and
    /// shifted by mean.
    /// </summary>
    public static double NormalRandom(double mean, double stdDev)
    {
        lock (randomLock)
        {
            // 1 − NextDouble lies in (0, 1], so the logarithm is never taken of zero; u1 = 1 gives
            // log 0, making z0 = z1 = 0 and returning the mean exactly.
            double u1 = 1d - random.NextDouble();
            double u2 = 1d - random.NextDouble();
            double z0 = Math.Sqrt(-2d * Math.Log(u1)) * Math.Sin(2d * Math.PI * u2);
            double z1 = Math.Sqrt(-2d * Math.Log(u1)) * Math.Cos(2d * Math.PI * u2);
            double z = (z0 + z1) / Math.Sqrt(2d);
            return mean + stdDev * z;
        }
    }

    /// <summary>
    /// Inverse-distribution draw from a triangle on [min, max] that peaks at mode, taken under the
    /// shared lock.
    /// </summary>
    public static double TriangularRandom(double min, double max, double mode)
    {
        lock (randomLock)
        {
            double u = random.NextDouble();
            // The ratio is the share of the area left of the mode. With min 0, max 4 and mode 1 it
            // is 0.25, so u = 0.25 gives 0 + 0.5 × √(1 × 4) = 1, the mode itself; the right-hand
            // formula at the same u also gives 4 − √9 = 1, so the two branches meet at the peak.
            if (u <= (mode - min) / (max - min))
                return min + Math.Sqrt(u) * Math.Sqrt((mode - min) * (max - min));
            return max - Math.Sqrt((1d - u) * (max - min) * (max - mode));
        }
    }
    #endregion
}

/// <summary>
/// Turns per-node values in data.Style.Values into colour bands over the mesh held by the static
/// Model, which must be assigned before BuildContourLines runs.
/// </summary>
internal sealed class ContourBuilder
{
    public static MainForm Model;

    #region Subroutines

    /// <summary>
    /// Returns one path for each band and mesh layer that produced points. When skip is true the
    /// colour mapper is still configured and Model.ExtraSegments is still cleared, but an empty
    /// list is returned.
    /// </summary>
    public static List<ColoredPath> BuildContourLines(Catalog data, bool skip)
    {
        // The colour mapper is set up before any colour is computed, because GetColor reads these
        // static settings.
        ColorMapper.MinValue = data.Style.MinY;
        ColorMapper.MaxValue = data.Style.MaxY;
        ColorMapper.ColorScale = data.Style.ColorScale;
        ColorMapper.ShowLegend = data.Style.ShowLegend;

        // Evenly spaced levels: with min 0, max 10 and Precision = 3, the step is 5 and the
        // levels are 0, 5 and 10. A Precision of 1 divides by zero.
        float step = (data.Style.MaxY - data.Style.MinY) / (data.Style.Precision - 1);
        // The list starts with an extra 0 before the evenly spaced levels, so the first band runs
        // from 0 to MinY: with MinY 2, MaxY 10 and Precision 3 the list is 0, 2, 6, 10, giving
        // bands 0–2, 2–6 and 6–10.
        List<float> coord = new List<float>();
        coord.Add(0f);
        for (int i = 0; i < data.Style.Precision; i++)
            coord.Add(data.Style.MinY + i * step);

        // Replaced with a new empty list on every call, whether or not skip is set.
        Model.ExtraSegments = new List<Triangle>();
        List<ColoredPath> paths = new List<ColoredPath>();

        if (!skip)
        {
            // There are Count − 1 bands, each running from coord[i] to coord[i + 1].
            for (int i = 0; i < coord.Count - 1; i++)
            {
                // Builds one path per band and layer; layers 0 to Width − 1 index NodesByLayer.
                for (int j = 0; j < Model.ModelData.Width; j++)
                {
                    ColoredPath path = new ColoredPath();
                    // Each band takes its colour from its lower edge.
                    path.Color = ColorMapper.GetColor(coord[i]);
                    path.Points = new List<PointF>();

                    // Points from every element in the layer are gathered before chaining, so each
                    // band of a layer becomes a single path.
                    List<PointF> points = new List<PointF>();
                    for (int m = 0; m < Model.ModelData.NodesByLayer[j].Count; m++)
                    {
                        Element b = Model.ModelData.NodesByLayer[j][m];
                        // Each element is read as a four-node cell, with nodes 0 to 3 indexed
                        // directly below.
                        var nodes = b.GetNodes();

                        // Counts how many of the four corners lie inside the band.
                        int fstLoc = 0;
                        // The Number values start at 1, hence the -1 when indexing Style.Values.
                        // Both ends are inclusive, so a value exactly on a level counts in both
                        // neighbouring bands.
                        if (data.Style.Values[nodes[0].Number - 1] >= coord[i] && data.Style.Values[nodes[0].Number - 1] <= coord[i + 1])
                        {
                            points.Add(nodes[0].GetPoint());
                            fstLoc++;
                        }
                        if (data.Style.Values[nodes[1].Number - 1] >= coord[i] && data.Style.Values[nodes[1].Number - 1] <= coord[i + 1])
                        {
                            points.Add(nodes[1].GetPoint());
                            fstLoc++;
                        }
                        if (data.Style.Values[nodes[2].Number - 1] >= coord[i] && data.Style.Values[nodes[2].Number - 1] <= coord[i + 1])
                        {
                            points.Add(nodes[2].GetPoint());
                            fstLoc++;
                        }
                        if (data.Style.Values[nodes[3].Number - 1] >= coord[i] && data.Style.Values[nodes[3].Number - 1] <= coord[i + 1])
                        {
                            points.Add(nodes[3].GetPoint());
                            fstLoc++;
                        }

                        // When all four corners lie inside, the band covers the whole element and
                        // no crossing points are added; otherwise the crossings of both band edges
                        // are added.
                        if (fstLoc != 4)
                        {
                            HashSet<PointF> fst = ExtractPlane(data, b, coord[i]);
                            HashSet<PointF> lst = ExtractPlane(data, b, coord[i + 1]);

                            if (fst.Count > 0) points.AddRange(fst);
                            if (lst.Count > 0) points.AddRange(lst);
                        }
                    }

                    // Points with exactly equal X and Y keep only their first occurrence before
                    // chaining, so a corner shared by neighbouring elements appears once.
                    if (points.Count > 0)
                        path.Points = SegmentChainer.ChainPoints(points.GroupBy(g => new { g.X, g.Y }).Select(g => g.FirstOrDefault()).ToList());

                    // path.Points starts as an empty list, so a layer with no points in the band
                    // adds no path.
                    if (path.Points.Count > 0)
                        paths.Add(path);
                }
            }
        }

        return paths;
    }

    /// <summary>
    /// Finds where the value field crosses level inside one element by splitting it into triangles
    /// 0-1-2 and 0-3-2, which share the diagonal 0–2. Each triangle adds at most two points,
    /// interpolated along edges whose end values straddle level; the HashSet stores identical
    /// points once.
    /// </summary>
    private static HashSet<PointF> ExtractPlane(Catalog data, Element element, float level)
    {
        var nodes = element.GetNodes();
        float v0 = data.Style.Values[nodes[0].Number - 1];
        float v1 = data.Style.Values[nodes[1].Number - 1];
        float v2 = data.Style.Values[nodes[2].Number - 1];
        float v3 = data.Style.Values[nodes[3].Number - 1];
        HashSet<PointF> result = new HashSet<PointF>();
        float t;

        // Triangle of nodes 0, 1 and 2
        if ((level >= v0 && level < v1 || level < v0 && level >= v1) && (level >= v1 && level < v2 || level < v1 && level >= v2))
        {
            // Each straddle test is half-open, so a level equal to an edge's lower end value
            // counts as a crossing and one equal to its higher value does not. Because the edge
            // must straddle the level, its end values differ and this divisor is never zero. With
            // v0 2, v1 6 and level 3, t is 0.25, a quarter of the way from node 0 to node 1.
            t = (level - v0) / (v1 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[1].X, (1f - t) * nodes[0].Y + t * nodes[1].Y));
            t = (level - v1) / (v2 - v1);
            result.Add(new PointF((1f - t) * nodes[1].X + t * nodes[2].X, (1f - t) * nodes[1].Y + t * nodes[2].Y));
        }
        else if ((level >= v0 && level < v2 || level < v0 && level >= v2) && (level >= v1 && level < v2 || level < v1 && level >= v2))
        {
            t = (level - v0) / (v2 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[2].X, (1f - t) * nodes[0].Y + t * nodes[2].Y));
            t = (level - v1) / (v2 - v1);
            result.Add(new PointF((1f - t) * nodes[1].X + t * nodes[2].X, (1f - t) * nodes[1].Y + t * nodes[2].Y));
        }
        else if ((level >= v0 && level < v1 || level < v0 && level >= v1) && (level >= v0 && level < v1 || level < v0 && level >= v2))
        {
            t = (level - v0) / (v1 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[1].X, (1f - t) * nodes[0].Y + t * nodes[1].Y));
            t = (level - v0) / (v2 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[2].X, (1f - t) * nodes[0].Y + t * nodes[2].Y));
        }

        // Triangle of nodes 0, 3 and 2
        if ((level >= v0 && level < v3 || level < v0 && level >= v3) && (level >= v3 && level < v2 || level < v3 && level >= v2))
        {
            // The second triangle is tested independently of the first, so one element can
            // contribute up to four points.
            t = (level - v0) / (v3 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[3].X, (1f - t) * nodes[0].Y + t * nodes[3].Y));
            t = (level - v3) / (v2 - v3);
            result.Add(new PointF((1f - t) * nodes[3].X + t * nodes[2].X, (1f - t) * nodes[3].Y + t * nodes[2].Y));
        }
        else if ((level >= v0 && level < v2 || level < v0 && level >= v2) && (level >= v3 && level < v2 || level < v3 && level >= v2))
        {
            t = (level - v0) / (v2 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[2].X, (1f - t) * nodes[0].Y + t * nodes[2].Y));
            t = (level - v3) / (v2 - v3);
            result.Add(new PointF((1f - t) * nodes[3].X + t * nodes[2].X, (1f - t) * nodes[3].Y + t * nodes[2].Y));
        }
        else if ((level >= v0 && level < v3 || level < v0 && level >= v3) && (level >= v0 && level < v2 || level < v0 && level >= v2))
        {
            t = (level - v0) / (v3 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[3].X, (1f - t) * nodes[0].Y + t * nodes[3].Y));
            t = (level - v0) / (v2 - v0);
            result.Add(new PointF((1f - t) * nodes[0].X + t * nodes[2].X, (1f - t) * nodes[0].Y + t * nodes[2].Y));
        }

        return result;
    }
    #endregion
}
