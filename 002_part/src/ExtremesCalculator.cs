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
}
