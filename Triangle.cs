/*
 * Builds a PathSegmenter whose vertices are the three given points, in order.
 */
using System.Windows.Forms;
using System.Drawing;

	public sealed class Triangle : PathSegmenter
	{
		public Triangle(PointF a,PointF b,PointF c) : base()
		{
			Vertices = new PointF[] { a,b,c };
		}
	}
