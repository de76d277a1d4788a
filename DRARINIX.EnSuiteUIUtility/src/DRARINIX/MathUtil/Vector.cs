using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A float direction (used by Quaternion), and helpers on double[3] vectors.
    /// </summary>
    public class Vector
    {
        /// <summary>
        /// Lengths below this count as zero.
        /// </summary>
        public const double linear_tolerance = 0.00000001;

        public float x;
        public float y;
        public float z;

        public Vector()
        {
        }

        public Vector(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public bool IsZero()
        {
            return Math.Sqrt((double)x * x + (double)y * y + (double)z * z) < linear_tolerance;
        }

        public void Normalize()
        {
            double length = Math.Sqrt((double)x * x + (double)y * y + (double)z * z);
            if (length < linear_tolerance)
                return;
            x = (float)(x / length);
            y = (float)(y / length);
            z = (float)(z / length);
        }

        public static double Magnitude(double[] v)
        {
            return Math.Sqrt(v[0] * v[0] + v[1] * v[1] + v[2] * v[2]);
        }

        /// <summary>
        /// Scales v to length 1. A vector shorter than dTolerance is left as it is.
        /// </summary>
        public static void Normalize(ref double[] v, double dTolerance)
        {
            double length = Magnitude(v);
            if (length < dTolerance)
                return;
            v[0] /= length;
            v[1] /= length;
            v[2] /= length;
        }

        public static void Normalize(ref double[] v)
        {
            Normalize(ref v, linear_tolerance);
        }

        public static double Distance(double[] p1, double[] p2)
        {
            double dx = p1[0] - p2[0];
            double dy = p1[1] - p2[1];
            double dz = p1[2] - p2[2];
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public static double[] Cross(double[] v1, double[] v2)
        {
            return new double[]
            {
                v1[1] * v2[2] - v1[2] * v2[1],
                v1[2] * v2[0] - v1[0] * v2[2],
                v1[0] * v2[1] - v1[1] * v2[0]
            };
        }

        public static double Dot(double[] v1, double[] v2)
        {
            return v1[0] * v2[0] + v1[1] * v2[1] + v1[2] * v2[2];
        }

        /// <summary>
        /// Angle between the two directions in radians, 0 to π. A zero vector gives 0.
        /// </summary>
        public static double FindAngleBtwn2Vect(double[] v1, double[] v2)
        {
            double lengths = Magnitude(v1) * Magnitude(v2);
            if (lengths < linear_tolerance * linear_tolerance)
                return 0.0;
            return Math.Acos(MathUtility.SAFE_ARC(Dot(v1, v2) / lengths));
        }

        /// <summary>
        /// True when the directions are the same or opposite (their cross product vanishes).
        /// </summary>
        public static bool IsParallel(double[] v1, double[] v2)
        {
            double lengths = Magnitude(v1) * Magnitude(v2);
            if (lengths < linear_tolerance * linear_tolerance)
                return true;
            return Magnitude(Cross(v1, v2)) / lengths <= linear_tolerance;
        }

        /// <summary>
        /// True when the angle between the directions is π within dResolution radians.
        /// </summary>
        public static bool AreVectorsAntiParallel(double[] v1, double[] v2, double dResolution)
        {
            return Math.Abs(Math.PI - FindAngleBtwn2Vect(v1, v2)) <= dResolution;
        }

        /// <summary>
        /// resultPt = startPt + dDistance × (direction made unit).
        /// </summary>
        public static void FindEndPoint(double[] startPt, double dDistance, double[] direction, double[] resultPt)
        {
            double[] unit = new double[] { direction[0], direction[1], direction[2] };
            Normalize(ref unit);
            resultPt[0] = startPt[0] + dDistance * unit[0];
            resultPt[1] = startPt[1] + dDistance * unit[1];
            resultPt[2] = startPt[2] + dDistance * unit[2];
        }
    }

    /// <summary>
    /// Arithmetic on double[3] vectors; every method returns a new array.
    /// </summary>
    public static class VectorMath
    {
        public static double[] VectorAdd(double[] v1, double[] v2)
        {
            return new double[] { v1[0] + v2[0], v1[1] + v2[1], v1[2] + v2[2] };
        }

        public static double[] VectorSubtract(double[] v1, double[] v2)
        {
            return new double[] { v1[0] - v2[0], v1[1] - v2[1], v1[2] - v2[2] };
        }

        public static double[] VectorCross(double[] v1, double[] v2)
        {
            return Vector.Cross(v1, v2);
        }

        public static double VectorDot(double[] v1, double[] v2)
        {
            return Vector.Dot(v1, v2);
        }

        public static double VectorMagnitude(double[] v)
        {
            return Vector.Magnitude(v);
        }

        public static double[] VectorMultiply(double[] v, double scale)
        {
            return new double[] { v[0] * scale, v[1] * scale, v[2] * scale };
        }

        /// <summary>
        /// Unit vector in the direction of v; a zero vector comes back unchanged.
        /// </summary>
        public static double[] VectorNormalise(double[] v)
        {
            double[] result = new double[] { v[0], v[1], v[2] };
            Vector.Normalize(ref result);
            return result;
        }
    }

    /// <summary>
    /// Float helpers for Quaternion.
    /// </summary>
    public static class MU
    {
        public const float EPSILON = 1E-06f;

        public static bool floatEqualityTest(float a, float b)
        {
            return Math.Abs(a - b) < EPSILON;
        }

        public static void limitRange(float min, ref float value, float max)
        {
            if (value < min)
                value = min;
            else if (value > max)
                value = max;
        }
    }
}
