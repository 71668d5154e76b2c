/*
 * Holds one named curve: two ZedGraph point lists, a log-scale flag, limits, four coefficients, a
 * sample count and a model kind. Its constructors set growing subsets of these, and every other
 * field keeps its default.
 */
using ZedGraph;

public sealed class SoilCurve
{
    private string nameValue;

    public string name
    {
        get { return nameValue; }
        set { nameValue = value; }
    }

    private string textValue;

    public string text
    {
        get { return textValue; }
        set { textValue = value; }
    }

    public PointPairList primaryPoints;
    public PointPairList secondaryPoints;

    public bool useLogScale = false;

    /// <summary>
    /// These defaults apply unless the last constructor overrides them. No constructor here sets
    /// coefficientD or modelKind, so modelKind stays Default.
    /// </summary>
    public double upperLimit = 200000;
    public double lowerLimit = 20;
    public double coefficientA = 1;
    public double coefficientB = 1;
    public double coefficientC = 1;
    public double coefficientD = 1;
    public int sampleCount = 10;

    public enum SoilModelKind
    {
        Default = 0,
        Ciancimino2020Model = 1,
        DarendeliEStokoe2001Model = 2,
        Darendeli2001SandModel = 3,
        Rollins2020Model = 4,
        Menq2003Model = 5,
    }

    public SoilModelKind modelKind;

    public SoilCurve()
    {
        primaryPoints = new PointPairList();
        secondaryPoints = new PointPairList();
    }

    /// <summary>
    /// Only the name is set, so both point lists stay null, unlike with the parameterless
    /// constructor.
    /// </summary>
    public SoilCurve(string curveName)
    {
        name = curveName;
    }

    public SoilCurve(string curveName, string description, PointPairList primary, PointPairList secondary, bool logScale = false)
    {
        primaryPoints = new PointPairList();
        secondaryPoints = new PointPairList();

        name = curveName;
        text = description;
        // The caller's lists replace the empty ones just created, so the curve shares those lists
        // with the caller.
        primaryPoints = primary;
        secondaryPoints = secondary;
        useLogScale = logScale;
    }

    /// <summary>
    /// coefC defaults to 0 here although the field starts at 1, so omitting it gives coefficientC
    /// 0; coefficientD keeps its value of 1.
    /// </summary>
    public SoilCurve(string curveName, string description, PointPairList primary, PointPairList secondary, double upper, double lower, double coefA, double coefB, int samples, double coefC = 0, bool logScale = false)
    {
        primaryPoints = new PointPairList();
        secondaryPoints = new PointPairList();

        name = curveName;
        text = description;
        primaryPoints = primary;
        secondaryPoints = secondary;
        useLogScale = logScale;
        upperLimit = upper;
        lowerLimit = lower;
        coefficientA = coefA;
        coefficientB = coefB;
        sampleCount = samples;
        coefficientC = coefC;
    }
}
