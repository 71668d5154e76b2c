/*
 * Sets Mode on layers to a shared power of two. For each layer it finds the smallest 2^k, with k
 * at least 1, that is strictly greater than GetLeftCount. It takes the largest of these and
 * assigns it to every layer, or only to the listed indices. Example: counts 3 and 5 give 4 and 8,
 * so Mode becomes 8. Count 0 gives 2, count 4 gives 8.
 */
using System;
using System.Collections.Generic;

internal class SpanAligner
{
    public static void AlignSpans(MainForm form)
    {
        int y = 0;
        for (int i = 0; i <= form.Layers.Count - 1; i++)
        {
            int k = 1;
            while (form.Layers[i].GetLeftCount() >= (Math.Pow(2, k)))
            {
                k += 1;
            }
            y = Math.Max(y, System.Convert.ToInt32(Math.Pow(2, k)));
        }
        foreach (SeriesSettings i in form.Layers)
        {
            i.Mode = y;
        }
    }

    public static void AlignSpansTo(MainForm form, List<int> y)
    {
        int z = 0;
        foreach (int i in y)
        {
            int k = 1;
            while (form.Layers[i].GetLeftCount() >= (Math.Pow(2, k)))
            {
                k += 1;
            }
            z = Math.Max(z, System.Convert.ToInt32(Math.Pow(2, k)));
        }
        // With an empty list nothing is assigned. A repeated index only receives the same value
        // again.
        foreach (int i in y)
            form.Layers[i].Mode = z;
    }
}
