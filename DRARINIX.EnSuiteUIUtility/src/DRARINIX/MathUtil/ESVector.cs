/*
 * Mutable 3D point and vector types for geometric calculations. EsPoint holds x, y, z. Subtracting
 * two points gives an EsVector, and adding a vector to a point gives a new point. EsVector keeps
 * its components in protected fields l, m, n, exposed as i, j, k, and provides scaling, addition,
 * subtraction, dot product (%) and cross product (*); its magnitude is built on the dot product.
 * EsUnitVector derives from EsVector and passes its components through Vector.Normalize when
 * constructed and whenever a component is written through its own properties.
 */
using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// A class that is used to create a point for calculating
    /// </summary>
    public class EsPoint
    {
        private double x;
        public double X
        {
            get { return x; }
            set { x = value; }
        }
        private double y;
        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        private double z;
        public double Z
        {
            get { return z; }
            set { z = value; }
        }

        /// <summary>
        /// Getter returns a fresh array each call, so writing into it does not change the point.
        /// Setter copies the first three elements, ignores any extras, and leaves the point
        /// unchanged for arrays shorter than three.
        /// </summary>
        public double[] coord
        {
            get
            {
                return new double[] { x, y, z };
            }
            set
            {
                if (value.Length > 2)
                {
                    this.x = value[0];
                    this.y = value[1];
                    this.z = value[2];
                }
            }
        }
        public EsPoint()
        {
            this.x = 0;
            this.y = 0;
            this.z = 0;
        }
        /// <summary>
        /// An array shorter than three leaves all coordinates at their default of 0.
        /// </summary>
        public EsPoint(double[] value)
        {
            if (value.Length > 2)
            {
                this.x = value[0];
                this.y = value[1];
                this.z = value[2];
            }
        }
        public EsPoint(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        /// <summary>
        /// Float overload; values widen to double.
        /// </summary>
        public EsPoint(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public EsPoint Clone()
        {
            return new EsPoint(this.X, this.Y, this.Z);
        }

        /// <summary>
        /// Translates a point by a vector: (1,2,3) + vector (1,0,-1) gives point (2,2,2).
        /// </summary>
        public static EsPoint operator +(EsPoint start, EsVector dir)
        {
            return new EsPoint(start.X + dir.i, start.Y + dir.j, start.Z + dir.k);
        }
        /// <summary>
        /// Component-wise sum of two points, returned as a new point.
        /// </summary>
        public static EsPoint operator +(EsPoint start, EsPoint end)
        {
            return new EsPoint(start.X + end.X, start.Y + end.Y, start.Z + end.Z);
        }
        /// <summary>
        /// Result points from end to start: (5,5,5) - (1,2,3) gives vector (4,3,2).
        /// </summary>
        public static EsVector operator -(EsPoint start, EsPoint end)
        {
            return new EsVector(start.X - end.X, start.Y - end.Y, start.Z - end.Z);
        }

    }
    /// <summary>
    /// Three-component direction with arithmetic operators; every operator returns a new instance
    /// and leaves its operands untouched.
    /// </summary>
    public class EsVector
    {
        /// <summary>
        /// Positions in coord.
        /// </summary>
        public enum Coord
        {
            /// <summary>
            /// Index positions 0, 1, 2 for the components; SIZE equals 3, the component count.
            /// </summary>
            X = 0,
            Y,
            Z,
            SIZE
        }

        protected double l;
        protected double m;
        protected double n;
        /// <summary>
        /// Default tolerance of 1e-8, used by the parameterless Normalize and IsZeroVector.
        /// </summary>
        protected const double linear_tolerance = 0.00000001;

        public double i
        {
            get { return l; }
            set { l = value; }
        }
        public double j
        {
            get { return m; }
            set { m = value; }
        }
        public double k
        {
            get { return n; }
            set { n = value; }
        }

        public double GetMagnitude()
        {
            // Square root of the vector dotted with itself: (3,4,0) gives sqrt(25) = 5.
            return Math.Sqrt(this % this);
        }

        /// <summary>
        /// Same copy rules as EsPoint.coord: the getter returns a new array, and the setter needs
        /// at least three elements and uses only the first three.
        /// </summary>
        public double[] coord
        {

            get
            {
                return new double[] { l, m, n };
            }
            set
            {
                if (value.Length > 2)
                {
                    this.l = value[0];
                    this.m = value[1];
                    this.n = value[2];
                }
            }
        }
        public EsVector()
        {
            this.l = 0;
            this.m = 0;
            this.n = 0;
        }
        public EsVector(double[] value)
        {
            if (value.Length > 2)
            {
                this.l = value[0];
                this.m = value[1];
                this.n = value[2];
            }
        }
        public EsVector(double x, double y, double z)
        {
            this.l = x;
            this.m = y;
            this.n = z;
        }
        /// <summary>
        /// Builds the vector dVec1 - dVec2. Both arrays must have exactly three elements; otherwise
        /// all components stay 0.
        /// </summary>
        public EsVector(double[] dVec1, double[] dVec2)
        {
            if (dVec1.Length == 3 && dVec2.Length == 3)
            {
                this.l = dVec1[0] - dVec2[0];
                this.m = dVec1[1] - dVec2[1];
                this.n = dVec1[2] - dVec2[2];
            }
        }
        /// <summary>
        /// Copies the components into a temporary array, lets Vector.Normalize rewrite it with
        /// linear_tolerance, then stores the result back in place.
        /// </summary>
        public void Normalize()
        {
            double[] coord = new double[3];
            coord[0] = l;
            coord[1] = m;
            coord[2] = n;

            Vector.Normalize(ref coord, linear_tolerance);
            l = coord[0];
            m = coord[1];
            n = coord[2];
        }
        /// <summary>
        /// Same as Normalize() but with a caller-supplied tolerance.
        /// </summary>
        public void Normalize(double dTolerance)
        {
            double[] coord = new double[3];
            coord[0] = l;
            coord[1] = m;
            coord[2] = n;

            Vector.Normalize(ref coord, dTolerance);
            l = coord[0];
            m = coord[1];
            n = coord[2];
        }
        public EsVector Clone()
        {
            return new EsVector(this.i, this.j, this.k);
        }

        /// <summary>
        /// Returns a negated copy; ReverseDirection below negates this instance in place instead.
        /// </summary>
        public EsVector GetReversedVector()
        {
            return new EsVector(this.i * -1, this.j * -1, this.k * -1);
        }
        public void ReverseDirection()
        {
            this.i *= -1;
            this.j *= -1;
            this.k *= -1;
        }
        /// <summary>
        /// Builds a unit vector from the current components; a zero vector yields an all-zero
        /// EsUnitVector.
        /// </summary>
        public EsUnitVector GetUnitVector()
        {
            return new EsUnitVector(this.i, this.j, this.k);
        }

        public bool IsZeroVector()
        {
            return IsZeroVector(EsVector.linear_tolerance);
        }
        public bool IsZeroVector(double tolerance)
        {
            // True when the magnitude is below the tolerance, so a very short vector such as
            // (1e-9,0,0) counts as zero with the default tolerance.
            if(Math.Abs(this.GetMagnitude()) < tolerance)
            {
                return true;
            }
            return false;
        }

        //Scaling
        public static EsVector operator *(EsVector dir, double mag)
        {
            return new EsVector(dir.i * mag, dir.j * mag, dir.k * mag);
        }
        //Addition
        public static EsVector operator +(EsVector Vector1, EsVector Vector2)
        {
            return new EsVector(Vector1.i + Vector2.i, Vector1.j + Vector2.j, Vector1.k + Vector2.k);
        }
        //Subtraction
        public static EsVector operator -(EsVector Vector1, EsVector Vector2)
        {
            return new EsVector(Vector1.i - Vector2.i, Vector1.j - Vector2.j, Vector1.k - Vector2.k);
        }
        //Dot product
        public static double operator %(EsVector Vector1, EsVector Vector2)
        {
            // Sum of component products: (1,2,3) % (4,5,6) = 4 + 10 + 18 = 32.
            return Vector1.i * Vector2.i + Vector1.j * Vector2.j + Vector1.k * Vector2.k;
        }
        //Cross product
        public static EsVector operator *(EsVector Vector1, EsVector Vector2)
        {
            // Starts from a zero vector and fills each component from the determinant form:
            // (1,0,0) * (0,1,0) gives i = 0, j = -(0 - 0) = 0, k = 1 - 0 = 1, so (0,0,1).
            EsVector Result = new EsVector();

            Result.i = Vector1.j * Vector2.k - Vector1.k * Vector2.j;
            Result.j = -(Vector1.i * Vector2.k - Vector1.k * Vector2.i);
            Result.k = Vector1.i * Vector2.j - Vector1.j * Vector2.i;

            return Result;
        }

    }
    /// <summary>
    /// A class that is used to create a unit vector for calculating
    /// </summary>
    public class EsUnitVector : EsVector
    {
        /// <summary>
        /// Each setter stores the new component, then renormalizes all three. The properties hide
        /// rather than override the base ones, so writes through an EsVector reference use the base
        /// setters and skip normalization.
        /// </summary>
        public new double i
        {
            get { return l; }
            set
            {
                l = value;
                Normalize();
            }
        }
        public new double j
        {
            get { return m; }
            set
            {
                m = value;
                Normalize();
            }
        }
        public new double k
        {
            get { return n; }
            set
            {
                n = value;
                Normalize();
            }
        }
        public new double[] coord
        {
            get
            {
                return new double[] { l, m, n };
            }
            // Copies the first three elements and normalizes them only when their length is above
            // zero; a zero or short array leaves the current components unchanged.
            set
            {
                if (value.Length > 2)
                {
                    double[] tempCoord = new double[3];
                    tempCoord[0] = value[0];
                    tempCoord[1] = value[1];
                    tempCoord[2] = value[2];

                    if (Math.Sqrt(Math.Pow(tempCoord[0], 2) + Math.Pow(tempCoord[1], 2) + Math.Pow(tempCoord[2], 2)) > 0)
                    {
                        Vector.Normalize(ref tempCoord, linear_tolerance);
                        l = tempCoord[0];
                        m = tempCoord[1];
                        n = tempCoord[2];
                    }

                }
            }
        }

        public EsUnitVector()
        {
            this.l = 0;
            this.m = 0;
            this.n = 0;
        }
        public EsUnitVector(double[] value)
        {
            if (value.Length > 2)
            {
                // Zero-length input skips normalization, leaving the fields at their default of 0.
                if (Math.Sqrt(Math.Pow(value[0], 2) + Math.Pow(value[1], 2) + Math.Pow(value[2], 2)) > 0)
                {
                    double[] tempCoord = new double[3];
                    tempCoord[0] = value[0];
                    tempCoord[1] = value[1];
                    tempCoord[2] = value[2];

                    Vector.Normalize(ref tempCoord, linear_tolerance);
                    l = tempCoord[0];
                    m = tempCoord[1];
                    n = tempCoord[2];
                }
            }
        }

        /// <summary>
        /// Copies the source's fields directly and calls Normalize only when
        /// MathUtility.EQ_M(magnitude, 1.0, linear_tolerance) returns false.
        /// </summary>
        public EsUnitVector(EsUnitVector value)
        {
            this.l = value.l;
            this.m = value.m;
            this.n = value.n;

            if (!MathUtility.EQ_M(this.GetMagnitude(), 1.0, linear_tolerance))
            {
                Normalize();
            }
        }
        /// <summary>
        /// Same zero-length rule as the array constructor: (0,0,0) stays all zero and skips
        /// Vector.Normalize.
        /// </summary>
        public EsUnitVector(double x, double y, double z)
        {
            if (Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2) + Math.Pow(z, 2)) > 0)
            {
                double[] tempCoord = new double[3];
                tempCoord[0] = x;
                tempCoord[1] = y;
                tempCoord[2] = z;

                Vector.Normalize(ref tempCoord, linear_tolerance);
                l = tempCoord[0];
                m = tempCoord[1];
                n = tempCoord[2];
            }
        }
        /// <summary>
        /// Private and hidden from outside, so this version is the one called by this class's
        /// property setters and constructors; it uses linear_tolerance.
        /// </summary>
        private new void Normalize()
        {
            double[] coord = new double[3];
            coord[0] = l;
            coord[1] = m;
            coord[2] = n;

            Vector.Normalize(ref coord, linear_tolerance);
            l = coord[0];
            m = coord[1];
            n = coord[2];
            coord = null;
        }
        /// <summary>
        /// Negates each component and builds a new EsUnitVector from them, so the constructor's
        /// normalization also applies to the reversed result.
        /// </summary>
        public new EsUnitVector GetReversedVector()
        {
            return new EsUnitVector(this.i * -1, this.j * -1, this.k * -1);
        }
    }
}
