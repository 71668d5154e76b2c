/*
 * A mutable holder of two public float coordinates, X and Y.
 */
using System.Windows.Forms;

public sealed class ScalePoint
{
	public float X;
	public float Y;

	public ScalePoint()
	{
	}


}
