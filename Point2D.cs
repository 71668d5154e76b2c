/// <summary>
/// Holds a mutable pair of double coordinates set by the constructor.
/// </summary>
public sealed class Point2D
{
	public double X;

	public double Y;

	public Point2D(double x, double y)
	{
		X = x;
		Y = y;
	}
}
