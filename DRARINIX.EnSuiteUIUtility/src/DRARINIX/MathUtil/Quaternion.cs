/*
 * Holds a rotation as four floats and converts between axis-angle form and quaternion form.
 * AxisToQuat builds a unit quaternion from an axis and an angle in radians, and GetAxisAngle
 * recovers them. The * operator combines two rotations. Normalize rescales to unit length, which
 * keeps Math.Acos in GetAxisAngle inside its domain.
 */
using System;

namespace DRARINIX.MathUtil
{
	internal class Quaternion
	{
		//=============
		// attributes 
		//=============

		float x, y, z, w;

		//=============
		//consructors
		//==============

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x; this.y = y; this.z = z; this.w = w;

		}

		public void Identity()	{ x=0; y=0; z=0; w=1;}

		public void AxisToQuat(Vector v, float angle)
		{
			// A zero axis would make the divisor on the scale line zero, so the identity (no
			// rotation) is set instead.
			if(v.IsZero()) 
			{ Identity(); return; }

			// Quaternions carry half the angle: for angle pi, w = cos(pi/2) = 0 and the vector
			// part becomes the unit axis.
			double halfang = angle/2;
			this.w = (float)Math.Cos(halfang);
			// Dividing by the axis length lets callers pass an axis of any length.
			double scale = Math.Sin(halfang) / Math.Sqrt(v.x*v.x + v.y*v.y + v.z*v.z);

			this.x = (float)(v.x*scale);
			this.y = (float)(v.y*scale);
			this.z = (float)(v.z*scale);

			Normalize();

		}//end of AxisToQuat

		public void GetAxisAngle(ref Vector v, ref float angle)
		{
			double halfang, scale;

			// Gives the half angle only when w is within [-1, 1]; outside that range Acos returns
			// NaN.
			halfang = Math.Acos(this.w);
			scale = (float)Math.Sqrt(this.x*this.x + this.y*this.y + this.z*this.z);
			// An empty vector part means no rotation, so the angle is set to 0 and the +z axis is
			// returned.
			if(MU.floatEqualityTest(0, (float) scale)) 
			{
				angle = 0;
				v.x = 0;
				v.y = 0;
				v.z = 1;
				return;
			}

			angle = (float) (halfang*2.0);
			v.x = (float)(this.x/scale);
			v.y = (float)(this.y/scale);
			v.z = (float)(this.z/scale);
			v.Normalize();

		}//end of GetAxisAngle 
 
		public void Normalize()
		{
			double norm = Norm();

			this.x = (float)(this.x/norm);
			this.y = (float)(this.y/norm);
			this.z = (float)(this.z/norm);
			this.w = (float)(this.w/norm);

			MU.limitRange(-1.0f, ref this.w, 1.0f);
			MU.limitRange(-1.0f, ref this.x, 1.0f);
			MU.limitRange(-1.0f, ref this.y, 1.0f);
			MU.limitRange(-1.0f, ref this.z, 1.0f);

		}//end of Normalize

		private double Norm()
		{ 
			return Math.Sqrt(this.x*this.x + this.y*this.y + this.z*this.z + this.w*this.w);
		}

		/***** operators ****/
		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			double bx,by,bz, bw;
			// Hamilton product a*b: w = a.w*b.w - a·b, and the vector part is a.w*b + b.w*a + a×b.
			// Despite their names, bx..bw hold the product, not b's components, and the result is
			// not normalized.
			bw = b.w*a.w - b.x*a.x - b.y*a.y - b.z*a.z;
			bx = b.w*a.x + b.x*a.w + b.z*a.y - b.y*a.z;
			by = b.w*a.y + b.y*a.w + b.x*a.z - b.z*a.x;
			bz = b.w*a.z + b.z*a.w + b.y*a.x - b.x*a.y;

			return new Quaternion((float) bx, (float) by,
				(float) bz, (float) bw);
		}

	}//end of class Quaternion
	
}
