using System;
using System.Threading.Tasks;

internal sealed partial class ExtremesCalculator
{
    /// <summary>
    /// Each of the three passes in a group reads minIndex and maxIndex as set by the pass before
    /// it, so the order within a group matters; both are reset between the two groups.
    /// </summary>
    public static void ComputeExtremes(MainForm source, bool includeHidden)
    {
        int minIndex = Int32.MaxValue;
        int maxIndex = Int32.MinValue;
        Parallel.For(0, source.ModelData.Width, baseBoundClassSerialNumber => { doCheckJoint(source, baseBoundClassSerialNumber, 0, 1, includeHidden, 2, ref minIndex, ref maxIndex); });
        // Indexes NodesByLayer with minIndex, so the first pass must have lowered it below Int32.MaxValue;
        // an empty Width leaves it there and the lookup fails.
        Parallel.For(0, System.Linq.Enumerable.Count(source.ModelData.NodesByLayer[minIndex]), inboundLinkSerialNumber => { doCheckJoint(source, minIndex, inboundLinkSerialNumber, 2, includeHidden, 4, ref minIndex, ref maxIndex); });
        Parallel.For(0, System.Linq.Enumerable.Count(source.ModelData.NodesByLayer[maxIndex]), outboundLinkSerialNumber => { doCheckJoint(source, maxIndex, outboundLinkSerialNumber, 2, includeHidden, 4, ref minIndex, ref maxIndex); });

        minIndex = Int32.MaxValue;
        maxIndex = Int32.MinValue;
        Parallel.For(0, source.ModelData.Height, baseBoundFixerSerialNumber => { doCheckJoint(source, baseBoundFixerSerialNumber, 1, 0, includeHidden, 2, ref minIndex, ref maxIndex); });
        Parallel.For(0, System.Linq.Enumerable.Count(source.ModelData.EdgesByLayer[minIndex]), outboundStationSerialNumber => { doCheckJoint(source, minIndex, outboundStationSerialNumber, 2, includeHidden, 3, ref minIndex, ref maxIndex); });
        Parallel.For(0, System.Linq.Enumerable.Count(source.ModelData.EdgesByLayer[maxIndex]), inboundStationSerialNumber => { doCheckJoint(source, maxIndex, inboundStationSerialNumber, 2, includeHidden, 3, ref minIndex, ref maxIndex); });
    }

    /// <summary>
    /// Widens minIndex and maxIndex with the line of a shown entry: a placed element or an active
    /// node, as the segment and point lists count them (any entry with includeHidden). kind 1
    /// checks column line of NodesByLayer and kind 0 row line of EdgesByLayer, from entry index
    /// on; kind 2 checks entry index alone, an element of NodesByLayer[line] when corners is 4,
    /// else a node of EdgesByLayer[line].
    /// </summary>
    private static void doCheckJoint(MainForm source, int line, int index, int kind, bool includeHidden, int corners, ref int minIndex, ref int maxIndex)
    {
        bool elements = kind == 1 || (kind == 2 && corners == 4);
        int last = kind == 2 ? index + 1 : (elements ? source.ModelData.NodesByLayer[line].Count : source.ModelData.EdgesByLayer[line].Count);
        for (int i = index; i < last; i++)
        {
            if (includeHidden || (elements ? source.ModelData.NodesByLayer[line][i].IsPlaced : source.ModelData.EdgesByLayer[line][i].IsActive))
            {
                lock (source.ModelData)
                {
                    minIndex = Math.Min(minIndex, line);
                    maxIndex = Math.Max(maxIndex, line);
                }
                return;
            }
        }
    }
}
