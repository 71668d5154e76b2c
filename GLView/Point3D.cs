using System;


namespace GLView
{
	/// <summary>
	/// Implements a simple 3D vector with operations *, *=, /, /=, -, +
	/// </summary>
	public struct Point3D
	{
		public float X;
		public float Y;
		public float Z;

		/// <summary>
		/// Computes the length of the 3D vector
		/// </summary>
		/// <returns>The length of the vector</returns>
		public float Length
		{
			get
			{
				// Squares are summed in double so large coordinates do not overflow; X = 1e20
				// squares to 1e40, beyond float range, yet the length 1e20 fits.
				double x, y, z;
				x = X;
				y = Y;
				z = Z;
				return (float)System.Math.Sqrt(x * x + y * y + z * z);
			} // Length
		} // Length


		/// <summary>
		/// Constructor, initializes all properties
		/// </summary>
		/// <param name="x">X coordinate</param>
		/// <param name="y">Y coordinate</param>
		/// <param name="z">Z coordinate</param>
		public Point3D(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		} // Point3D


		/// <summary>
		/// Fills a string with the coordinate valus
		/// </summary>
		public override string ToString()
		{
			// Uses the current culture, so the decimal separator may be a comma; with a period,
			// (1.5, -2, 3) gives "1.50, -2.00, 3.00".
			return string.Format("{0:0.00}, {1:0.00}, {2:0.00}", X, Y, Z);
		} // ToString


		/// <summary>
		/// Implements +
		/// </summary>
		public static Point3D operator +(Point3D a, Point3D b)
		{
			Point3D p;
			p.X = (float)(a.X + b.X);
			p.Y = (float)(a.Y + b.Y);
			p.Z = (float)(a.Z + b.Z);
			return p;
		} // +


		/// <summary>
		/// Implements -
		/// </summary>
		public static Point3D operator -(Point3D a, Point3D b)
		{
			Point3D p;
			p.X = (float)(a.X - b.X);
			p.Y = (float)(a.Y - b.Y);
			p.Z = (float)(a.Z - b.Z);
			return p;
		} // -


		/// <summary>
		/// Implements scalar multiplication with the scalar on the left
		/// </summary>
		public static Point3D operator *(float b, Point3D a)
		{
			Point3D p;
			p.X = (float)(a.X * b);
			p.Y = (float)(a.Y * b);
			p.Z = (float)(a.Z * b);
			return p;
		} // *


		/// <summary>
		/// Implements scalar multiplication
		/// </summary>
		public static Point3D operator *(Point3D a, float b)
		{
			Point3D p;
			p.X = (float)(a.X * b);
			p.Y = (float)(a.Y * b);
			p.Z = (float)(a.Z * b);
			return p;
		} // *


		/// <summary>
		/// Implements cross product
		/// </summary>
		public static Point3D operator *(Point3D a, Point3D b)
		{
			Point3D p;
			// Operands are widened to double so each difference is rounded to float only once.
			// Order matters: (1,0,0) * (0,1,0) gives (0,0,1), and swapping the operands negates
			// the result.
			p.X = (float)((double)a.Y * b.Z - (double)b.Y * a.Z);
			p.Y = (float)((double)b.X * a.Z - (double)a.X * b.Z);
			p.Z = (float)((double)a.X * b.Y - (double)b.X * a.Y);
			return p;
		} // *

		/// <summary>
		/// Implements scalar division
		/// </summary>
		public static Point3D operator /(Point3D a, float b)
		{
			// Float division never throws: b = 0 gives infinities, or NaN for a zero coordinate.
			Point3D p;
			p.X = (float)(a.X / b);
			p.Y = (float)(a.Y / b);
			p.Z = (float)(a.Z / b);
			return p;
		} // / 

	} // Point3D

} // GLView
