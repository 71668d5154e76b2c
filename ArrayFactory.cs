/// <summary>
/// Factor arrays for sample-by-sample products, made to the length of the data they multiply.
/// </summary>
internal sealed class ArrayFactory
{
    public enum ElementType
    {
        Double
    }

    public ArrayFactory()
    {
    }

    /// <summary>
    /// A new array of the element type, every element 1, so a product keeps each sample.
    /// </summary>
    public static double[] CreateOnes(ElementType type, int length)
    {
        double[] window = new double[length];
        for (int i = 0; i < length; i++)
        {
            window[i] = 1d;
        }
        return window;
    }
}
