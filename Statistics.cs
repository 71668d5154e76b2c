/*
 * Computes mean, median, mode and sample standard deviation over double or float lists. The float
 * overloads of median and mode convert to doubles and call the double versions.
 */
using System.Collections.Generic;
using System.Linq;

public sealed class Statistics
{
    public static double Mean(List<double> data)
    {
        // An empty list averages to 0 instead of throwing.
        return data.DefaultIfEmpty(0.0).Average();
    }

    public static double Mean(List<float> data)
    {
        return data.DefaultIfEmpty(0.0f).Average();
    }

    public static double Median2(List<double> data)
    {
        int count = data.Count();
        int num2 = data.Count() / 2;
        // Example: {4,1,3,2} sorts to 1,2,3,4, num2 is 2, and the result is (3+2)/2 = 2.5. Needs
        // at least one element.
        double num3 = count % 2 == 0 ? (data.OrderBy(x => x).ElementAt(num2) + data.OrderBy(x => x).ElementAt(num2 - 1)) / 2.0 : data.OrderBy(x => x).ElementAt(num2);
        return num3;
    }

    public static double Median2(List<float> data)
    {
        return Median2(data.Select(x => (double)x).ToList());
    }

    public static double Mode2(List<double> data)
    {
        // Ties go to the value seen first, because OrderByDescending is stable. An empty list
        // gives 0.
        return data.GroupBy(x => x).OrderByDescending(x => x.Count()).Select(x => x.Key).FirstOrDefault();
    }

    public static double Mode2(List<float> data)
    {
        return Mode2(data.Select(x => (double)x).ToList());
    }

    public static double StandardDeviation(List<double> data)
    {
        double num2;
        double num4 = 0.0;
        double sum = 0.0;
        double num = 1.0;
        foreach (double num3 in data)
        {
            num2 = sum;
            // Running-mean update. num ends at n+1, so the divisor is n-1: {2,4} gives sqrt(2/1) ≈
            // 1.414, and a single value gives NaN.
            sum = sum + ((num3 - num2) / num);
            num4 += (num3 - num2) * (num3 - sum);
            num += 1.0;
        }
        return System.Math.Sqrt(num4 / (num - 2.0));
    }

    public enum position
    {
        Average,
        Median,
        Mode
    }
}
