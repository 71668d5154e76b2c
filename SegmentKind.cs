/// <summary>
/// Which part of a split quadrilateral an element is. Whole is an element that was never split;
/// the halves come from a cut along the diagonal from node 0 to node 2, lew and lex from a cut
/// along the diagonal from node 1 to node 3.
/// </summary>
public enum SegmentKind
{
    Whole,
    FirstHalf,
    SecondHalf,
    lew,
    lex
}
