using System;

/// <summary>
/// Sample windows for the ratio curves, made to the length of the data they multiply.
/// </summary>
internal sealed class ArrayFactory
{
    /// <summary>
    /// Double: the neutral window, every sample kept at full weight.
    /// </summary>
    public enum ElementType
    {
        Double
    }

    public ArrayFactory()
    {
    }

    public static double[] gcq(ElementType type, int length)
    {
        double[] window = new double[length];
        for (int i = 0; i < length; i++)
        {
            window[i] = 1d;
        }
        return window;
    }
}
