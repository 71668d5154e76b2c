using System.Collections.Generic;

/// <summary>
/// The values of one curve of a curve group, or of one sample run of a job row, where QValues
/// holds the Q factor found in each iteration.
/// </summary>
public sealed class CellValue
{
    public int Row;
    public int Sample;
    public List<float> Values = new List<float>();
    public List<float> QValues = new List<float>();

    public CellValue()
    {
    }

    public CellValue(int row, int sample)
    {
        Row = row;
        Sample = sample;
    }
}
