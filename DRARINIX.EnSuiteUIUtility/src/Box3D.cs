using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DRARINIX.MathUtil;

namespace DRARINIX.EnSuiteUIUtility
{
    /// <summary>
    /// Class of 3-D box for visualization. The entities must be enclosed in a box volume.
    /// </summary>
    public class Box3D
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public Box3D ()
        {
            // An all-zero box is a single point, which IsEmpty reports as empty.
            xmin = ymin = zmin = 0.0;
            xmax = ymax = zmax = 0.0;
        }

		/// <summary>
		/// Constructor using 8 box corners
		/// </summary>
		/// <param name="boxCorners">
		/// Intersection points list
		/// </param>
		public Box3D(List<EsPoint> boxCorners)
		{
			Makebox(boxCorners);
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="refBox">
		/// Reference box from which the new box is created.
		/// </param>
	    public Box3D(Box3D refBox)
		{
			// Copies values, so later changes to either box do not affect the other.
			xmin = refBox.xmin;
			ymin = refBox.ymin;
			zmin = refBox.zmin;

			xmax = refBox.xmax;
			ymax = refBox.ymax;
			zmax = refBox.zmax;
		}
		/// <summary>
		/// Initialize the box with large inverted numbers.
		/// </summary>
		public void Initialize ()
        {
            // Inverted limits make every min and max comparison take the first real value merged
            // in. IsEmpty recognizes these exact numbers.
            xmin = ymin = zmin =  1.0E+20;
            xmax = ymax = zmax = -1.0E+20;
            return;
        }
        /// <summary>
        /// Determine whether the box is empty.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                // These are the exact sentinel values Initialize sets, so a reset box that was
                // never widened counts as empty.
                if (xmin == 1.0E+20 && ymin == 1.0E+20 && zmin == 1.0E+20 &&
                    xmax == -1.0E+20 && ymax == -1.0E+20 && zmax == -1.0E+20)
                {
                    return true;
                }
                // A zero distance means min equals max on every axis, as with the all-zero box
                // from the default constructor or Empty.
                double dist = Vector.Distance(new double[] { xmin, ymin, zmin },
                    new double[] { xmax, ymax, zmax });
                if (dist <= 0.0)
                {
                    return true;
                }

                return false;
            }
        }
        /// <summary>
        /// Allocate and return an empty box.
        /// </summary>
        public static Box3D Empty
        {
            get
            {
                Box3D emptyBox =  new Box3D();
                emptyBox.xmin = emptyBox.xmax = emptyBox.ymin = emptyBox.ymax = emptyBox.zmin = emptyBox.zmax = 0.0;
                return emptyBox;
            }
        }

        /// <summary>
        /// Add two boxes. The larger box is returned.
        /// </summary>
        /// <param name="box1">First box.</param>
        /// <param name="box2">Second box.</param>
        /// <returns></returns>
        public static Box3D Add(Box3D box1, Box3D box2)
        {
            // Box3D is a class, so this aliases box1 rather than copying it. box1 itself is
            // widened and returned.
            Box3D sumbox = box1;

            // Each axis takes the smaller min and larger max. After Initialize, the 1e20 and -1e20
            // sentinels lose to any real box2 values.
            if (box2.xmin < sumbox.xmin) sumbox.xmin = box2.xmin;
            if (box2.ymin < sumbox.ymin) sumbox.ymin = box2.ymin;
            if (box2.zmin < sumbox.zmin) sumbox.zmin = box2.zmin;
            if (box2.xmax > sumbox.xmax) sumbox.xmax = box2.xmax;
            if (box2.ymax > sumbox.ymax) sumbox.ymax = box2.ymax;
            if (box2.zmax > sumbox.zmax) sumbox.zmax = box2.zmax;

            return sumbox;
        }

        public static double GetSphereRadius(Box3D box)
        {
            EsVector vec = new EsVector();
            vec.i = box.xmin - box.xmax;
            vec.j = box.ymin - box.ymax;
            vec.k = box.zmin - box.zmax;

            double d = 0.0;

            for(int n = (int)EsVector.Coord.X; n < (int)EsVector.Coord.SIZE; ++n)
            {
                d += vec.coord[n] * vec.coord[n];
            }

            // Dividing by 1.9 rather than 2 gives slightly more than half the diagonal. For a 0..2
            // cube the diagonal is sqrt(12) = 3.464, so the radius is 1.823 instead of 1.732.
            d = Math.Sqrt(d) / 1.9f;

            vec = null;

            return d;
        }

        /// <summary>
        /// Return the 8 box corners.
        /// </summary>
        /// <returns>
        /// 8 box corners.
        /// </returns>
		public List<EsPoint> GetCorners ()
		{
            // The first four corners have x = xmax and the last four have x = xmin, with matching
            // y and z order in each half.
            List<EsPoint> boxCorners = new List<EsPoint>(8);
			boxCorners.Add(new EsPoint(xmax, ymax, zmin));
			boxCorners.Add(new EsPoint(xmax, ymin, zmin));
			boxCorners.Add(new EsPoint(xmax, ymin, zmax));
			boxCorners.Add(new EsPoint(xmax, ymax, zmax));
			boxCorners.Add(new EsPoint(xmin, ymax, zmin));
			boxCorners.Add(new EsPoint(xmin, ymin, zmin));
			boxCorners.Add(new EsPoint(xmin, ymin, zmax));
			boxCorners.Add(new EsPoint(xmin, ymax, zmax));

			return boxCorners;
		}

		/// <summary>
		/// Make the box from 8 corners
		/// </summary>
		/// <param name="boxCorners">
		/// 8 box corners.
		/// </param>
		public void Makebox(List<EsPoint> boxCorners)
		{
			// Seeding from the first point lets any number of points work, not just eight. An
			// empty list throws here from the List indexer.
			EsPoint point = boxCorners[0];
			xmax = xmin = point.X;
			ymax = ymin = point.Y;
			zmax = zmin = point.Z;

			// Starting at 0 rechecks the seed point, which changes nothing.
			for (int n = 0; n < boxCorners.Count; ++n)
			{
				point = boxCorners[n];

				if (point.X > xmax) xmax = point.X;
				if (point.X < xmin) xmin = point.X;
				if (point.Y > ymax) ymax = point.Y;
				if (point.Y < ymin) ymin = point.Y;
				if (point.Z > zmax) zmax = point.Z;
				if (point.Z < zmin) zmin = point.Z;
			}
		}
		/// <summary>
		/// X and Y coordinates of the minimum box corner.
		/// </summary>
		public double xmin;
        public double ymin;
		/// <summary>
		/// Z coordinate of the minimum box corner.
		/// </summary>
		public double zmin;
		/// <summary>
		/// X and Y coordinates of the maximum box corner.
		/// </summary>
		public double xmax;
        public double ymax;
		/// <summary>
		/// Z coordinate of the maximum box corner.
		/// </summary>
		public double zmax;
    }
}
