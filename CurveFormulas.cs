/// <summary>
/// Evaluates empirical fits that each turn an input value into two float outputs, a ratio and a
/// response. The method builds a threshold from its parameters and sets ratio = 1 / (1 + (value /
/// threshold)^p). In four of the five methods, an angle term built from value and threshold goes
/// through a cubic, and the response adds a baseline to that cubic weighted by ratio^0.1. The
/// methods are independent and keep no state.
/// </summary>
internal sealed class CurveFormulas
{
    public CurveFormulas()
    {
    }

    public static void ComputeSlopeResponse(double factor, double scale, double spread, double value, out float ratio, out float response)
    {
        double safeScale = scale;
        // A zero or negative scale becomes 1E-06, so the fractional and negative powers of it
        // below stay finite.
        if (safeScale <= 0d)
        {
            safeScale = 1E-06;
        }

        double baseCoefficient = 1.2808;
        double threshold = (0.0331 + 0.0014 * factor) * System.Math.Pow(safeScale, 0.1254);
        // When value equals threshold, the ratio is 1 / (1 + 1) = 0.5 for any exponent. Larger
        // values push it toward 0 and smaller ones toward 1.
        ratio = System.Convert.ToSingle(1d / (1d + System.Math.Pow(value / threshold, 0.964)));
        double baseline = (baseCoefficient + 0.0361 * factor) * System.Math.Pow(safeScale, -0.274) * (1d + 0.134 * System.Math.Log(spread));
        // A value of 0 makes both parts of the fraction 0, so the angle, and with it the response,
        // is NaN.
        double angle = 31.830988618379067 * (4d * (value - threshold * System.Math.Log((value + threshold) / threshold)) / ((value * value) / (value + threshold)) - 2d);
        double corrected = 1.0115606672 * angle + -0.00313567199999998 * (angle * angle) + 2.8152E-05 * (angle * angle * angle);
        double weight = 0.5062 * System.Math.Pow((double)ratio, 0.1);
        response = System.Convert.ToSingle(weight * corrected + baseline);
    }

    public static void ComputeSlopeWithCount(double factor, double scale, double spread, double exponentBase, int count, double value, out float ratio, out float response)
    {
        // Scale is divided by 100000 with no floor, so it must be positive: Pow(0, -0.2889) is
        // infinite.
        scale /= 100000d;
        double threshold = (0.0352 + 0.001 * factor * System.Math.Pow(exponentBase, 0.3246)) * System.Math.Pow(scale, 0.3483);
        ratio = System.Convert.ToSingle(1d / (1d + System.Math.Pow(value / threshold, 0.919)));
        double baseline = (0.8005 + 0.0129 * factor * System.Math.Pow(exponentBase, -0.1069)) * System.Math.Pow(scale, -0.2889) * (1d + 0.2919 * System.Math.Log(spread));
        double angle = 31.830988618379067 * (4d * (value - threshold * System.Math.Log((value + threshold) / threshold)) / (System.Math.Pow(value, 2d) / (value + threshold)) - 2d);
        double corrected = 1.0221998777 * angle + -0.0067618395 * System.Math.Pow(angle, 2d) + 6.15194999999999E-05 * System.Math.Pow(angle, 3d);
        // A count of 1 gives Log 0 and a count factor of exactly 0.6329. The factor falls slowly
        // as count grows, and count must be at least 1 to stay finite.
        double countFactor = 0.6329 + -0.0057 * System.Math.Log(count);
        response = System.Convert.ToSingle(baseline + corrected * countFactor * System.Math.Pow((double)ratio, 0.1));
    }

    public static void ComputeLevelFromLength(double length, int count, double value, out float ratio, out float response)
    {
        length /= 1000d;
        // Only the threshold uses the clamped length. After dividing by 1000 it is held in [10,
        // 500], so 5000 becomes 5 and is raised to 10, while 1,000,000 becomes 1000 and is cut to
        // 500.
        double threshold = 0.0063 * System.Math.Pow(System.Math.Min(System.Math.Max(10d, length), 500d), 0.38);
        ratio = System.Convert.ToSingle(1d / (1d + System.Math.Pow(value / threshold, 0.87)));
        double angle = 31.830988618379067 * (4d * (value - threshold * System.Math.Log((value + threshold) / threshold)) / (System.Math.Pow(value, 2d) / (value + threshold)) - 2d);
        double corrected = 1.0221998777 * angle + -0.0067618395 * System.Math.Pow(angle, 2d) + 6.15194999999999E-05 * System.Math.Pow(angle, 3d);
        double countFactor = 0.6329 - 0.00566 * System.Math.Log(count);
        response = System.Convert.ToSingle(0.8005 + corrected * countFactor * System.Math.Pow((double)ratio, 0.1));
    }

    public static void ComputeExponentialResponse(double length, double scale, double value, out float ratio, out float response)
    {
        length /= 1000d;
        // Length is not clamped here, and there is no angle term: the response depends on value
        // only through value / (1 + value).
        double threshold = 0.0046 * System.Math.Pow(scale, -0.197) * System.Math.Pow(length, 0.52);
        ratio = System.Convert.ToSingle(1d / (1d + System.Math.Pow(value / threshold, 0.84)));
        response = System.Convert.ToSingle(26.05 * System.Math.Pow(value / (1d + value), 0.375) * System.Math.Pow(scale, 0.08) * System.Math.Pow(length, -0.07));
    }

    public static void ComputeScaledResponse(double scale, double factor, double spread, int count, double value, out float ratio, out float response)
    {
        scale *= 1E-05;
        double exponent, threshold, angle;
        double scaleExponent = 0.5 * System.Math.Pow(spread, -0.15);
        double baseline = 0.55 * System.Math.Pow(spread, 0.1) * System.Math.Pow(factor, -0.3) * System.Math.Pow(scale, -0.08);
        threshold = 0.12 * System.Math.Pow(spread, -0.6) * System.Math.Pow(scale, scaleExponent);
        // The ratio exponent follows scale. After the 1E-05 factor, an input scale of 100000 gives
        // Log10 1 = 0 and an exponent of 0.86.
        exponent = 0.86 + 0.1 * System.Math.Log10(scale);
        ratio = System.Convert.ToSingle(1d / (1d + System.Math.Pow(value / threshold, exponent)));
        double countFactor = 0.6329 + -0.0057 * System.Math.Log(count);
        angle = 31.831015504887652 * (4d * (value - threshold * System.Math.Log((value + threshold) / threshold)) / (System.Math.Pow(value, 2d) / (value + threshold)) - 2d);
        // The cubic's coefficients are quadratics in the exponent. At 0.86 the linear one is
        // 0.2523 + 1.8618·0.86 − 1.1143·0.7396 ≈ 1.029.
        double linearCoefficient = 0.2523 + 1.8618 * exponent - 1.1143 * System.Math.Pow(exponent, 2d);
        double quadraticCoefficient = -0.0095 - 0.071 * exponent + 0.0805 * System.Math.Pow(exponent, 2d);
        double cubicCoefficient = 0.0003 + 0.0002 * exponent - 0.0005 * System.Math.Pow(exponent, 2d);
        double corrected = linearCoefficient * angle + quadraticCoefficient * System.Math.Pow(angle, 2d) + cubicCoefficient * System.Math.Pow(angle, 3d);
        response = System.Convert.ToSingle(baseline + countFactor * corrected * System.Math.Pow((double)ratio, 0.1));
    }
}
