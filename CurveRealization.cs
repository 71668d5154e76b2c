using System;
using ZedGraph;

/// <summary>
/// One random realization of a material curve for a solver run: every value is moved by the same
/// standard normal draw times the curve's standard deviation at that point (Darendeli 2001 model).
/// </summary>
internal sealed class CurveRealization
{
    static readonly Random random = new Random(Guid.NewGuid().GetHashCode());

    static double NextNormal()
    {
        lock (random)
        {
            return Math.Sqrt(-2.0 * Math.Log(1.0 - random.NextDouble())) * Math.Cos(2.0 * Math.PI * random.NextDouble());
        }
    }

    /// <summary>
    /// Modulus reduction curve (G/Gmax from 1 down to 0); the realization stays within 0 and 1.
    /// </summary>
    public static PointPairList RealizeModulusReduction(PointPairList points)
    {
        double e = NextNormal();
        PointPairList result = new PointPairList();
        foreach (PointPair p in points)
        {
            double sigma = Math.Exp(-4.23) + Math.Sqrt(Math.Max(0.0, 0.25 - (p.Y - 0.5) * (p.Y - 0.5)) / Math.Exp(3.62));
            result.Add(p.X, Math.Min(1.0, Math.Max(0.0, p.Y + e * sigma)));
        }
        return result;
    }

    /// <summary>
    /// Damping curve in percent; the realization stays at or above 0.
    /// </summary>
    public static PointPairList RealizeDamping(PointPairList points)
    {
        double e = NextNormal();
        PointPairList result = new PointPairList();
        foreach (PointPair p in points)
        {
            double sigma = Math.Exp(-5.0) + Math.Exp(-0.25) * Math.Sqrt(Math.Max(0.0, p.Y));
            result.Add(p.X, Math.Max(0.0, p.Y + e * sigma));
        }
        return result;
    }
}
