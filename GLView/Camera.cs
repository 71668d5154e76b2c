/*
 * Keeps a camera as a position and a target point and derives the viewing angles from the offset
 * position minus target on every read, so nothing else can go stale. Pitch, Yaw and Distance read
 * that offset in degrees and length. Their setters read the other two current values and rebuild
 * only the position around the unchanged target through UpdatePosition. Pan moves both points by
 * the same amount, which leaves all three values as they were.
 */
using System;

namespace GLView {
	public sealed class Camera{
		private Point3D mPosition;
		private Point3D mTarget;
		public Point3D Position {
			get {
				return mPosition;
			}
			set {
				mPosition = value;
			}
		}
		public Point3D Target {
			get {
				return mTarget;
			}
			set {
				mTarget = value;
			}
		}
		public Point3D Up {
			get {
				// Up is the direction for the same yaw with the pitch raised by 90 degrees, so it
				// is perpendicular to the viewing offset; for pitch 0 and yaw 0 it gives roughly
				// (0, 0, 1).
				float pitchAngle = (float)(((this.Pitch + 90d) * 3.1415927410125732) / 180);
				float yawAngle = (float)((this.Yaw * 3.1415927410125732) / 180);
				Point3D up;
				double cosYaw = (float)(Math.Cos((double)yawAngle));
				up.X =(float)((float)(Math.Cos((double)pitchAngle)) * cosYaw);
				double sinYaw = (float)(Math.Sin((double)yawAngle));
				up.Y =(float)((float)(Math.Cos((double)pitchAngle)) * sinYaw);
				up.Z =(float)(Math.Sin((double)pitchAngle));
				return up;
			}
		}
		public float Pitch {
			get {
				// Elevation of the position above the target, from atan2 of the height difference
				// over the horizontal distance, in the range -90 to 90; an offset of (1, 0, 1)
				// gives 45.
				double horizontal = Math.Sqrt(((double)this.Position.Y - (double)this.Target.Y) * ((double)this.Position.Y - (double)this.Target.Y) + ((double)this.Position.X - (double)this.Target.X) * ((double)this.Position.X - (double)this.Target.X));
				return (float)((Math.Atan2((double)this.Position.Z - (double)this.Target.Z, horizontal) * 180) / Math.PI);
			}
			set {
				// Yaw and Distance are read from the current points before the position is
				// replaced, so the position moves and the target stays where it is.
				UpdatePosition(value, Yaw, Distance);
			}
		}
		public float Yaw {
			get {
				// Azimuth of the offset in the XY plane, in degrees from -180 to 180; when the
				// position is straight above the target, atan2(0, 0) makes this 0.
				return (float)(Math.Atan2((double)this.Position.Y - (double)this.Target.Y, (double)this.Position.X - (double)this.Target.X) * 180 / Math.PI);
			}
			set {
				UpdatePosition(Pitch, value, Distance);
			}
		}
		public float Distance {
			get {
				return (float)Math.Sqrt(((double)this.Position.X - (double)this.Target.X) * ((double)this.Position.X - (double)this.Target.X) + ((double)this.Position.Y - (double)this.Target.Y) * ((double)this.Position.Y - (double)this.Target.Y) + ((double)this.Position.Z - (double)this.Target.Z) * ((double)this.Position.Z - (double)this.Target.Z));
			}
			set {
				UpdatePosition(Pitch, Yaw, value);
			}
		}
		public void Set(Point3D position, Point3D target) {
			this.mPosition = position;
			this.mTarget = target;
		}
		public void Pan(Point3D oldPosition, Point3D newPosition) {
			Pan((float)((double)newPosition.X - (double)oldPosition.X), (float)((double)newPosition.Y - (double)oldPosition.Y), (float)((double)newPosition.Z - (double)oldPosition.Z));
		}
		/// <summary>
		/// Target and position get the same delta, so the offset between them, and with it Pitch,
		/// Yaw and Distance, does not change.
		/// </summary>
		public void Pan(float dx, float dy, float dz) {
			Point3D moved;
			Point3D target = this.mTarget;
			moved.X =target.X + dx;
			moved.Y =target.Y + dy;
			moved.Z =target.Z + dz;
			this.mTarget = moved;
			Point3D position = this.mPosition;
			moved.X =position.X + dx;
			moved.Y =position.Y + dy;
			moved.Z =position.Z + dz;
			this.mPosition = moved;
		}
		public sealed override string ToString() {
			// Target is printed first and position second.
			return string.Format("{0} <- {1} (Pitch: {2:0.00} Yaw: {3:0.00})", mTarget, mPosition, Pitch, Yaw);
		}
		protected void UpdatePosition(float pitch, float yaw, float distance) {
			// Pitch is held within ±85 degrees, so the horizontal offset stays nonzero and Yaw can
			// still be read back from the new position.
			if (pitch > 85f) {
				pitch = 85f;
			}
			else {
				if (pitch < -85f) {
					pitch = -85f;
				}
			}
			pitch = (float)((pitch * 3.1415927410125732) / 180);
			yaw = (float)((yaw * 3.1415927410125732) / 180);
			Point3D position;
			Point3D target = this.mTarget;
			// Spherical to Cartesian around the target: pitch 0, yaw 90 and distance 10 put the
			// position at target + (0, 10, 0).
			double radiusX = (float)(Math.Cos((double)pitch)) * (double)distance;
			position.X =(float)((float)(Math.Cos((double)yaw)) * radiusX + target.X);
			double radiusY = (float)(Math.Cos((double)pitch)) * (double)distance;
			position.Y =(float)((float)(Math.Sin((double)yaw)) * radiusY + target.Y);
			position.Z =(float)((float)(Math.Sin((double)pitch)) * (double)distance + target.Z);
			this.mPosition = position;
		}
		public Camera(Point3D position, Point3D target) {
			this.mPosition = position;
			this.mTarget = target;
		}
		/// <summary>
		/// Outside callers must use the public constructor, which sets both points.
		/// </summary>
		private Camera() {
		}
	}
}
