/*
 * Supplies static geometry helpers for 3D modelling code. They cover tolerance comparisons,
 * triangle and tetrahedron measures, rotation matrices, point sampling along arcs, circles and
 * ellipses, bounding boxes, and the evaluation, projection and intersection of lines, planes,
 * circles and ellipses. Most routines work either on raw double[3] arrays through VectorMath,
 * Vector and Matrix4X4, or on the Es types, where an EsAxis1 is a location plus a direction and an
 * EsAxis2 adds a ref_direction. Higher-level intersections chain the lower ones:
 * EsLineIntersectToCircle and EsLineIntersectToEllipse call the plane intersection, projection and
 * parameterise routines, and LineGetIntersectPointOnCurve dispatches to all of them. The Es
 * routines report through EsGeomError and return results through ref arguments, and several
 * closed-form steps assume unit direction vectors without normalising. The class holds only
 * constants, so its calls share no mutable state.
 */
namespace DRARINIX.MathUtil
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DRARINIX.EnSuiteUIUtility;

    /// <summary>
    /// Every member is static and the only fields are constants, so methods need no setup and can
    /// be called in any order.
    /// </summary>
    public static class MathUtility
    {
        // Fields
        public const double _m_dTolAngforTess = 1E-08;
        /// <summary>
        /// Position tolerance: IntersectLineWithLine and IntersectLineWithPlane treat origins
        /// closer than this as coincident, and IntersectLineWithLine also uses it as the largest
        /// gap between two lines along their common normal for them to count as meeting.
        /// </summary>
        public const double _m_dTolPosforTess = 1E-05;
        /// <summary>
        /// Angular tolerance: bounds the orthogonality test in EsUnitVectorIsOrthogonal, decides
        /// when an arc sweep counts as a full turn, and ends the ellipse Newton loop when the
        /// tangent is nearly perpendicular to the miss vector.
        /// </summary>
        private const double angular_tolerance = 1E-11;
        /// <summary>
        /// This literal rounds to the same double as Math.PI, and several methods mix the two
        /// freely.
        /// </summary>
        public const double PI = 3.1415926535897931;
        /// <summary>
        /// IntersectLineWithLine uses this as the smallest cross-product length for non-parallel
        /// directions, and IntersectLineWithPlane uses it as a margin on an angle in radians.
        /// </summary>
        private const double linear_tolerance = 1E-08;
        /// <summary>
        /// Upper bound on Newton iterations in EsEllipseParameteriseVectorNewtonConvergence; if the
        /// loop hits this bound, the best parameter seen so far is kept.
        /// </summary>
        private const int MAX_ITER = 50;

        // Methods
        public static bool GE_M(double Val, double Mark, double Tol)
        {
            // Tolerant greater-or-equal: Val may fall short of Mark by up to Tol. For example,
            // GE_M(0.999999995, 1.0, 1E-08) is true because 0.999999995 >= 0.99999999.
            return Val >= Mark - Tol;
        }

        public static bool EQ_M(double Val, double Mark, double Tol)
        {
            // Equal within Tol when both tolerant bounds hold, which accepts the closed band [Mark
            // - Tol, Mark + Tol]; a negative Tol makes the band empty, so the result is then
            // always false.
            return GE_M(Val, Mark, Tol) && LE_M(Val, Mark, Tol);
        }

        public static bool LE_M(double Val, double Mark, double Tol)
        {
            // Tolerant less-or-equal: Val may exceed Mark by up to Tol.
            return Val <= Mark + Tol;
        }

        public static bool EQ_0(double Val, double Tol)
        {
            // Same closed band as EQ_M with Mark fixed at zero: true for any Val in [-Tol, Tol].
            return GE_0(Val, Tol) && LE_0(Val, Tol);
        }

        public static bool GE_0(double Val, double Tol)
        {
            // Zero-based form of GE_M: slightly negative values down to -Tol still pass.
            return Val >= -Tol;
        }

        public static bool LE_0(double Val, double Tol)
        {
            return Val <= Tol;
        }

        public static bool G_M(double Val, double Mark, double Tol)
        {
            // Strict and tolerant: Val must exceed Mark by more than Tol, so for ordinary numbers
            // G_M is exactly the negation of LE_M with the same arguments.
            return Val > Mark + Tol;
        }

        public static bool L_0(double Val, double Tol)
        {
            // Strictly below -Tol, the negation of GE_0 for ordinary numbers;
            // EsEllipseParameteriseVector uses it with a 1E-11 margin to choose quadrants.
            return Val < -Tol;
        }

        public static double SAFE_ARC(double x)
        {
            // Clamps into [-1, 1] before Math.Acos or Math.Asin, which return NaN outside that
            // range; a dot product of unit vectors can drift just past 1 through rounding.
            if (x > 1.0)
            {
                return 1.0;
            }
            if (x < -1.0)
            {
                return -1.0;
            }
            return x;
        }

        public static double ES_PERIOD_CORRECTION(double Val, double ParamStart, double ParamEnd, double Tol)
        {
            // Only a value within Tol of ParamEnd is snapped to ParamStart, so a closed curve
            // reports a single parameter at its seam; nothing else is wrapped. With start 0, end
            // 2π and Tol 1E-11, 6.28318530717958 becomes 0, while 7.0 is returned unchanged.
            if (EQ_M(Val, ParamEnd, Tol))
            {
                Val = ParamStart;
            }
            return Val;
        }

        public static bool EsVectorIsEqual(EsVector vector1, EsVector vector2, double dTolerance)
        {
            // Subtracts the vectors and leaves the meaning of dTolerance to IsZeroVector applied
            // to the difference.
            return (vector1 - vector2).IsZeroVector(dTolerance);
        }

        public static bool IsParallel(EsVector vector1, EsVector vector2)
        {
            // Unwraps the vectors to raw coordinate arrays and leaves both the parallel test and
            // its tolerance to Vector.IsParallel.
            return Vector.IsParallel(vector1.coord, vector2.coord);
        }

        public static bool AreVectorsAntiParallel(EsVector l_dFirstVect, EsVector l_dSecondVect, double dResolution)
        {
            return Vector.AreVectorsAntiParallel(l_dFirstVect.coord, l_dSecondVect.coord, dResolution);
        }

        public static double AreaOfTriangle(double[] ptABC)
        {
            // ptABC holds three points flattened as x, y, z of A, then B, then C. For A=(0,0,0),
            // B=(2,0,0) and C=(0,3,0) the edges are (2,0,0) and (0,3,0); their cross product
            // (0,0,6) gives an area of 3.
            double[] vecBA = new double[] { ptABC[3] - ptABC[0], ptABC[4] - ptABC[1], ptABC[5] - ptABC[2] };
            double[] vecCA = new double[] { ptABC[6] - ptABC[0], ptABC[7] - ptABC[1], ptABC[8] - ptABC[2] };
            return AreaOfTriangle(vecBA, vecCA);
        }

        public static double AreaOfTriangle(double[] A, double[] B, double[] C)
        {
            // Edge vectors from A to B and from A to C; the vertex order does not affect the area,
            // because only the magnitude of the cross product is used.
            double[] vecCA = VectorMath.VectorSubtract(B, A);
            double[] vecBA = VectorMath.VectorSubtract(C, A);
            return AreaOfTriangle(vecCA, vecBA);
        }

        public static double AreaOfTriangle(double[] vecBA, double[] vecCA)
        {
            // Half the area of the parallelogram spanned by the two edge vectors, which must start
            // at the same vertex.
            return (VectorMath.VectorMagnitude(VectorMath.VectorCross(vecBA, vecCA)) * 0.5);
        }

        public static double VolumeOfTetrahedron(double[] vecBA, double[] vecCA, double[] vecDA)
        {
            // One sixth of the absolute scalar triple product of the three edges from one vertex.
            // Edges (1,0,0), (0,1,0) and (0,0,1) give a triple product of 1 and a volume of 1/6.
            double[] crossCD = VectorMath.VectorCross(vecCA, vecDA);
            return Math.Abs((1.0 / 6.0) * VectorMath.VectorDot(vecBA, crossCD));
        }

        public static double VolumeOfTetrahedronWithSign(double[] vecBA, double[] vecCA, double[] vecDA)
        {
            double[] crossCD = VectorMath.VectorCross(vecCA, vecDA);
            // Same triple product without Math.Abs: the result is positive when vecBA, vecCA and
            // vecDA form a right-handed set and negative otherwise, which tells callers on which
            // side of the plane through A, C and D the point B lies.
            return (1.0 / 6.0) * VectorMath.VectorDot(vecBA, crossCD);
        }

        public static double VolumeOfTetrahedron(double[] vecA, double[] vecB, double[] vecC, double[] vecD)
        {
            // Turns four vertices into three edge vectors from A; the order of B, C and D does not
            // matter, because the unsigned overload takes the absolute value.
            double[] vecBA = VectorMath.VectorSubtract(vecB, vecA);
            double[] vecCA = VectorMath.VectorSubtract(vecC, vecA);
            double[] vecDA = VectorMath.VectorSubtract(vecD, vecA);
            return VolumeOfTetrahedron(vecBA, vecCA, vecDA);
        }

        public static int IntersectLineWithLine(double[] ptA, double[] vecA, double[] ptB, double[] vecB, ref double dParamA, ref double dParamB)
        {
            // Returns 0 when the directions are parallel, 1 with both parameters set when the
            // lines meet, and -1 when they are skew; in the 0 and -1 cases the parameters are not
            // written.
            double[] crossVec = VectorMath.VectorCross(vecA, vecB);
            if (VectorMath.VectorMagnitude(crossVec) <= linear_tolerance)
            {
                return 0;
            }
            double[] diffVec = VectorMath.VectorSubtract(ptB, ptA);
            // Coincident origins are themselves the intersection point, so both parameters are
            // zero without further work.
            if (VectorMath.VectorMagnitude(diffVec) <= _m_dTolPosforTess)
            {
                dParamA = dParamB = 0.0;
                return 1;
            }
            crossVec = VectorMath.VectorNormalise(crossVec);
            // Distance between the two lines along their common normal; if it exceeds
            // _m_dTolPosforTess, the lines pass each other without meeting.
            if (Math.Abs(VectorMath.VectorDot(diffVec, crossVec)) > _m_dTolPosforTess)
            {
                return -1;
            }
            // Solving ptA + s·vecA = ptB + t·vecB with unit directions, c = vecA·vecB and d = ptB
            // - ptA gives s = (c(d·vecB) - d·vecA)/(c² - 1) and t = (d·vecB - c(d·vecA))/(c² - 1).
            // Example: ptA=(0,0,0), vecA=(1,0,0), ptB=(2,-3,0), vecB=(0,1,0): c=0, d·vecB=-3 and
            // d·vecA=2, so s=2 and t=3, and both give (2,0,0). These formulas hold for unit
            // directions.
            double dCos = VectorMath.VectorDot(vecA, vecB);
            double dDenom = (dCos * dCos) - 1.0;
            double dDotB = VectorMath.VectorDot(diffVec, vecB);
            double dDotA = VectorMath.VectorDot(diffVec, vecA);
            dParamA = ((dCos * dDotB) - dDotA) / dDenom;
            dParamB = (dDotB - (dCos * dDotA)) / dDenom;
            return 1;
        }

        public static int IntersectLineWithPlane(double[] ptA, double[] vecA, double[] ptB, double[] vecBNorm, ref double dParamA)
        {
            // Returns -1 when the line direction is within linear_tolerance radians of
            // perpendicular to the plane normal, meaning the line runs parallel to the plane;
            // otherwise it returns 1 with dParamA set.
            double dCos = VectorMath.VectorDot(vecA, vecBNorm);
            if (Math.Abs(Math.Acos(dCos) - (PI / 2)) <= linear_tolerance)
            {
                return -1;
            }
            double[] diffVec = VectorMath.VectorSubtract(ptB, ptA);
            // A line origin at the plane's reference point already lies on the plane, so its
            // parameter is zero.
            if (VectorMath.VectorMagnitude(diffVec) <= _m_dTolPosforTess)
            {
                dParamA = 0.0;
                return 1;
            }
            // Signed height of the plane point above the line origin along the normal; dividing it
            // by vecA·normal gives how far along vecA the line reaches that height, and the
            // normal's length cancels. Example: ptA at the origin, vecA=(0,0,1), and a plane
            // through (5,5,2) with normal (0,0,1): height 2, cosine 1, so dParamA = 2, in units of
            // vecA's length.
            double dDist = VectorMath.VectorDot(diffVec, vecBNorm);
            dParamA = dDist / dCos;
            return 1;
        }

        public static bool GetPerpendicularVector(double[] vecZ, ref double[] vecUnitX)
        {
            // For a zero vector this returns false and leaves vecUnitX untouched; otherwise
            // vecUnitX is replaced with a new array perpendicular to vecZ.
            double dMagnitude = VectorMath.VectorMagnitude(vecZ);
            if (dMagnitude == 0.0)
            {
                return false;
            }
            // Index of the component with the largest magnitude; on a tie the later index wins.
            int iMax = (Math.Abs(vecZ[0]) > Math.Abs(vecZ[1]))
                ? ((Math.Abs(vecZ[0]) > Math.Abs(vecZ[2])) ? 0 : 2)
                : ((Math.Abs(vecZ[1]) > Math.Abs(vecZ[2])) ? 1 : 2);
            // The pivot survives only when its share of the length is at least about 1/√2, plus a
            // rounding margin; for an evenly spread vector such as (1,1,1), whose largest share is
            // 0.577, iMax falls back to 0.
            if (Math.Abs(vecZ[iMax]) / dMagnitude < (1.0 / Math.Sqrt(2.0)) + 2.5E-16)
            {
                iMax = 0;
            }
            // i3 wraps back to iMax, so the three indices cover each axis once, with i1 and i2
            // following iMax in cyclic order. For vecZ=(0,0,2): iMax=2 passes the pivot test,
            // i1=0, i2=1 and i3=2, and the result is (2,0,0), which is perpendicular to vecZ and
            // has length 2.
            int i1 = (iMax + 1) % 3;
            int i2 = (iMax + 2) % 3;
            int i3 = (iMax + 3) % 3;
            vecUnitX = new double[3];
            // This is the length of the other two components. It is not zero: the pivot test keeps
            // vecZ[i1] below 1/√2 of |vecZ|. The result has length
            // |vecZ| rather than 1 unless vecZ is a unit vector.
            vecUnitX[i1] = Math.Sqrt((vecZ[i2] * vecZ[i2]) + (vecZ[i3] * vecZ[i3]));
            // Writing s for vecUnitX[i1], the dot product with vecZ is vecZ[i1]·s -
            // vecZ[i1]·(vecZ[i2]² + vecZ[i3]²)/s = 0, and this is what makes the result
            // perpendicular.
            vecUnitX[i2] = -vecZ[i2] * vecZ[i1] / vecUnitX[i1];
            vecUnitX[i3] = -vecZ[i3] * vecZ[i1] / vecUnitX[i1];
            return true;
        }

        public static void ComputeBBoxMidPoint(Box3D box, ref double[] midPoint)
        {
            // midPoint must already hold at least three elements; only its entries are written, so
            // the array the caller passed receives the centre.
            midPoint[0] = box.xmin + ((box.xmax - box.xmin) / 2.0);
            midPoint[1] = box.ymin + ((box.ymax - box.ymin) / 2.0);
            midPoint[2] = box.zmin + ((box.zmax - box.zmin) / 2.0);
        }

        public static void ComputeBBoxPoints(ArrayList l_dBBoxVectors, double[] midPoint, ref ArrayList l_dBBoxPoints)
        {
            // l_dBBoxVectors needs at least six double[3] entries, read as offsets from the
            // centre; each corner below takes one vector from each of the pairs (A, D), (B, E) and
            // (C, F).
            double[] vecA = (double[]) l_dBBoxVectors[0];
            double[] vecB = (double[]) l_dBBoxVectors[1];
            double[] vecC = (double[]) l_dBBoxVectors[2];
            double[] vecD = (double[]) l_dBBoxVectors[3];
            double[] vecE = (double[]) l_dBBoxVectors[4];
            double[] vecF = (double[]) l_dBBoxVectors[5];
            // Corners are appended in a fixed order: four with A, using the cycle B+F, E+F, E+C,
            // B+C, then the same cycle with D, so corner k and corner k+4 differ only in A versus
            // D. The list must already exist, and any earlier contents stay in front.
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecA, vecF), vecB), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecA, vecE), vecF), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecA, vecE), vecC), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecA, vecB), vecC), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecD, vecB), vecF), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecD, vecE), vecF), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecD, vecC), vecE), midPoint));
            l_dBBoxPoints.Add((double[]) VectorMath.VectorAdd(VectorMath.VectorAdd(VectorMath.VectorAdd(vecD, vecB), vecC), midPoint));
        }

        public static void ComputeRotateAngle(double[] m, double[] l_dFaceNormal, out EsVector RetVal, out double Angle)
        {
            // m is read as 16 values in row-major order into a 4×4 jagged matrix, so m[4] lands in
            // row 1, column 0.
            double[][] estmp = new double[4][];
            double[][] estmp2 = new double[4][];
            int index = 0;
            for (int i = 0; i < 4; i++)
            {
                estmp[i] = new double[4];
                estmp2[i] = new double[4];
                for (int j = 0; j < 4; j++)
                {
                    estmp[i][j] = m[index];
                    index++;
                }
            }
            // Rows of the inverse are used directly: the first three entries of row 2 become the
            // direction compared with the face normal.
            Matrix4X4.Invert(estmp, estmp2);
            double[] coord = new double[] { estmp2[2][0], estmp2[2][1], estmp2[2][2] };
            RetVal = new EsVector();
            // When the face normal is parallel to that row, their cross product would have no
            // usable direction, so the first three entries of row 1 are returned instead.
            if (Vector.IsParallel(l_dFaceNormal, coord))
            {
                RetVal.i = estmp2[1][0];
                RetVal.j = estmp2[1][1];
                RetVal.k = estmp2[1][2];
            }
            else
            {
                // Cross product of the face normal and row 2: it is perpendicular to both and is
                // not normalised here.
                RetVal.coord = Vector.Cross(l_dFaceNormal, coord);
            }
            // The angle is computed in every case, including the parallel one.
            Angle = Vector.FindAngleBtwn2Vect(l_dFaceNormal, coord);
        }

        public static double[,] CreateRotationAboutArbitraryAxis(double[] position, double[] axis, double dAngle)
        {
            // Null inputs return null instead of a matrix, so callers must check the result.
            if ((position == null) || (axis == null))
            {
                return null;
            }
            double[,] transMat = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    transMat[i, j] = (i == j) ? ((double) 1) : ((double) 0);
                }
            }
            // The translation to position sits in the last column, as in matrices applied to
            // column vectors.
            transMat[0, 3] = position[0];
            transMat[1, 3] = position[1];
            transMat[2, 3] = position[2];
            double[,] inverseMat = new double[4, 4];
            for (int k = 0; k < 4; k++)
            {
                for (int l = 0; l < 4; l++)
                {
                    inverseMat[k, l] = (k == l) ? ((double) 1) : ((double) 0);
                }
            }
            // The inverse of a pure translation moves position back to the origin; inverseMat is
            // seeded with the identity before this call fills it.
            Matrix4X4.GetInverseMatrix(transMat, ref inverseMat);
            double[,] rotateMat = null;
            rotateMat = CreateRotationAboutOrigin(axis, dAngle);
            double[,] ResultMat = new double[4, 4];
            for (int m = 0; m < 4; m++)
            {
                for (int n = 0; n < 4; n++)
                {
                    ResultMat[m, n] = (m == n) ? ((double) 1) : ((double) 0);
                }
            }
            double[,] product = new double[4, 4];
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 4; col++)
                {
                    product[row, col] = (row == col) ? ((double) 1) : ((double) 0);
                }
            }
            // ResultMat = T·R·T⁻¹: applied to a column vector, it shifts position to the origin,
            // rotates about axis by dAngle radians, then shifts back, so position itself stays
            // fixed.
            Matrix4X4.Product(transMat, rotateMat, ref product);
            Matrix4X4.Product(product, inverseMat, ref ResultMat);
            return ResultMat;
        }

        public static double[,] CreateRotationAboutOrigin(double[] axis, double dAngle)
        {
            // dAngle is in radians and the rotation follows the right-hand rule about axis; axis
            // is normalised first because the matrix entries assume unit length.
            double dCos = Math.Cos(dAngle);
            double dSin = Math.Sin(dAngle);
            double dOneMinusCos = 1 - dCos;
            Vector.Normalize(ref axis);

            double[,] ResultMat = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    ResultMat[i, j] = (i == j) ? ((double)1) : ((double)0);
                }
            }

            // Axis-angle (Rodrigues) matrix acting on column vectors. For axis (0,0,1) and π/2 the
            // top-left 2×2 block is approximately [0, -1; 1, 0], which sends (1,0,0) to (0,1,0).
            ResultMat[0, 0] = (axis[0] * axis[0] * dOneMinusCos) + dCos;
            ResultMat[0, 1] = (axis[0] * axis[1] * dOneMinusCos) - (axis[2] * dSin);
            ResultMat[0, 2] = (axis[0] * axis[2] * dOneMinusCos) + (axis[1] * dSin);
            ResultMat[0, 3] = 0.0;

            ResultMat[1, 0] = (axis[0] * axis[1] * dOneMinusCos) + (axis[2] * dSin);
            ResultMat[1, 1] = (axis[1] * axis[1] * dOneMinusCos) + dCos;
            ResultMat[1, 2] = (axis[1] * axis[2] * dOneMinusCos) - (axis[0] * dSin);
            ResultMat[1, 3] = 0.0;

            ResultMat[2, 0] = (axis[0] * axis[2] * dOneMinusCos) - (axis[1] * dSin);
            ResultMat[2, 1] = (axis[1] * axis[2] * dOneMinusCos) + (axis[0] * dSin);
            ResultMat[2, 2] = (axis[2] * axis[2] * dOneMinusCos) + dCos;
            ResultMat[2, 3] = 0.0;

            // The bottom row and last column stay those of the identity, so the matrix carries no
            // translation.
            ResultMat[3, 0] = 0.0;
            ResultMat[3, 1] = 0.0;
            ResultMat[3, 2] = 0.0;
            ResultMat[3, 3] = 1.0;

            return ResultMat;
        }

        public static ArrayList GetEllipticalPoints(double[] dEllipseCenterPoint, double dMajorRadius, double dMinorRadius, double[] dHorizontalDirection, double[] dVerticalDirection, double dStartAngle, double dEndAngle)
        {
            // A null centre returns an empty list; the two direction vectors are used as given,
            // without normalising.
            ArrayList ellipsePoints = new ArrayList();
            if (dEllipseCenterPoint != null)
            {
                const double dDegToRad = PI / 180.0;
                // Angles are in degrees and are floored to whole degrees, giving one point per
                // degree from start to end inclusive. Start 10.7 and end 12.2 give angles 10, 11
                // and 12, so three points; an end below the start gives none.
                int iStartAngle = (int)Math.Floor(dStartAngle);
                int iEndAngle = (int)Math.Floor(dEndAngle);
                for (int iAngle = iStartAngle; iAngle <= iEndAngle; iAngle++)
                {
                    double dCos = Math.Cos(iAngle * dDegToRad);
                    double dSin = Math.Sin(iAngle * dDegToRad);
                    double[] point = new double[3];
                    // Point = centre + major·cos·horizontal + minor·sin·vertical; at angle 0 the
                    // point lies dMajorRadius along the horizontal direction.
                    point[0] = dEllipseCenterPoint[0] + (dMajorRadius * dCos * dHorizontalDirection[0]) + (dMinorRadius * dSin * dVerticalDirection[0]);
                    point[1] = dEllipseCenterPoint[1] + (dMajorRadius * dCos * dHorizontalDirection[1]) + (dMinorRadius * dSin * dVerticalDirection[1]);
                    point[2] = dEllipseCenterPoint[2] + (dMajorRadius * dCos * dHorizontalDirection[2]) + (dMinorRadius * dSin * dVerticalDirection[2]);
                    ellipsePoints.Add(point);
                }
            }
            return ellipsePoints;
        }

        public static ArrayList ArcComputePolyLinePoints(double[] dArcCenterPoint, double[] dArcStartPoint, double[] dArcEndPoint, double[] dPlaneNormal)
        {
            EsPoint centerPoint = new EsPoint(dArcCenterPoint);
            EsPoint startPoint = new EsPoint(dArcStartPoint);
            EsPoint endPoint = new EsPoint(dArcEndPoint);
            EsVector planeNormal = new EsVector(dPlaneNormal);
            // Wraps the raw arrays and fixes the sampling limits: a chord-height tolerance of
            // 1.7332556805895838E-06, an angle step of 0.17453292 radians and a chord length of
            // 0.001. The finest of the three sets the step.
            return ArcComputePoints(centerPoint, startPoint, endPoint, planeNormal, 1.7332556805895838E-06, 0.17453292, 0.001);
        }

        private static ArrayList ArcComputePoints(EsPoint CenterPoint, EsPoint ArcStartPoint, EsPoint ArcEndPoint, EsVector plNormal, double dCuChTol, double dCuChAng, double dChordLen)
        {
            // The result always begins with the exact start point and ends with the exact end
            // point; the interior points are generated between them.
            ArrayList arcPoints = new ArrayList();
            arcPoints.Add(ArcStartPoint.coord);
            EsVector startVec = ArcStartPoint - CenterPoint;
            // A start point on the centre gives no radius, so the arc degenerates to its two end
            // points; a zero normal is handled the same way below.
            if (startVec.IsZeroVector())
            {
                arcPoints.Add(ArcEndPoint.coord);
                return arcPoints;
            }
            // % acts as the dot product here: the square root of startVec % startVec is the
            // radius, measured from the start point only.
            double dRadius = Math.Sqrt(startVec % startVec);
            EsUnitVector refDirU = startVec.GetUnitVector();
            EsVector endVec = ArcEndPoint - CenterPoint;
            if (plNormal.IsZeroVector())
            {
                arcPoints.Add(ArcEndPoint.coord);
                return arcPoints;
            }
            // refDirU and refDirV form the in-plane frame. The end point's components along them
            // feed Math.Atan2, which returns the end's angle from the start in (-π, π].
            EsUnitVector refDirV = (plNormal * (EsVector)refDirU).GetUnitVector();
            double dCompU = endVec % (EsVector)refDirU;
            double dSweepAngle = Math.Atan2(endVec % (EsVector)refDirV, dCompU);
            // Negative angles are lifted by 2π, so the sweep is always measured forward and lies
            // in [0, 2π).
            if (dSweepAngle < 0.0)
            {
                dSweepAngle += 2 * PI;
            }
            // An end point in the start's direction is read as a full circle rather than as an arc
            // of zero length.
            if (dSweepAngle < angular_tolerance)
            {
                dSweepAngle = 2 * PI;
            }

            double dStep = 0.0;
            // There are three candidate steps: the angle whose chord sags dCuChTol below the arc,
            // 2·acos((r - tol)/r); the fixed angle limit; and the angle whose chord equals
            // dChordLen, 2·asin(len/2r). The branches pick the smallest. For r = 10 with the
            // values from ArcComputePolyLinePoints these are about 0.00118, 0.1745 and 0.0001, so
            // the step is 0.0001 radians.
            double dTolStep = 2.0 * Math.Acos((dRadius - dCuChTol) / dRadius);
            double dAngStep = dCuChAng;
            double dChordStep = 2.0 * Math.Asin(dChordLen * 0.5 / dRadius);
            if (dTolStep <= dAngStep)
            {
                if (dTolStep <= dChordStep)
                {
                    dStep = dTolStep;
                }
                else
                {
                    dStep = dChordStep;
                }
            }
            else if (dAngStep <= dChordStep)
            {
                dStep = dAngStep;
            }
            else
            {
                dStep = dChordStep;
            }

            double dAngle = dStep;
            // Points are placed at whole multiples of the step strictly below the sweep, so the
            // last gap up to the end point is at most one step and may be much shorter.
            while (dAngle < dSweepAngle)
            {
                // Each point is centre + r·cos(a)·refDirU + r·sin(a)·refDirV, on the circle
                // through the start point.
                double[] uPart = VectorMath.VectorMultiply(refDirU.coord, dRadius * Math.Cos(dAngle));
                double[] vPart = VectorMath.VectorMultiply(refDirV.coord, dRadius * Math.Sin(dAngle));
                double[] offset = VectorMath.VectorAdd(uPart, vPart);
                arcPoints.Add(VectorMath.VectorAdd(CenterPoint.coord, offset));
                dAngle += dStep;
            }
            arcPoints.Add(ArcEndPoint.coord);
            return arcPoints;
        }

        public static EsGeomError EsAngleBetweenUnitVectors(EsUnitVector unitVector1, EsUnitVector unitVector2, ref double dAngleInRadians)
        {
            // Both inputs must be unit vectors for the dot product to be a cosine; the clamp keeps
            // Math.Acos defined when rounding pushes the value past ±1.
            double dCos = 1.0;
            dCos = (EsVector)unitVector1 % (EsVector)unitVector2;
            dCos = SAFE_ARC(dCos);
            dAngleInRadians = Math.Acos(dCos);
            // Near 0 and π, acos loses precision because the cosine barely changes with the angle.
            // Within 0.2 radians of either end, the angle is therefore recomputed from the sine,
            // the length of the vector product u1 * u2. Example: for an angle of 0.01 the cosine
            // is 0.99995 and the sine 0.0099998, whose arcsine returns 0.01 at full precision.
            if ((dAngleInRadians < 0.20000000000000001) || (dAngleInRadians > 2.9415926535897931))
            {
                // An exact cosine of ±1 already means 0 or π, so the sine route is skipped.
                if (Math.Abs(dCos) < ((double) 1))
                {
                    double dSine = ((EsVector)unitVector1 * (EsVector)unitVector2).GetMagnitude();
                    dSine = SAFE_ARC(dSine);
                    dAngleInRadians = Math.Asin(dSine);
                    // Math.Asin returns at most π/2, so for obtuse pairs the angle is mirrored to
                    // π - asin, keeping the result in [0, π].
                    if (dCos < 0.0)
                    {
                        dAngleInRadians = 3.1415926535897931 - dAngleInRadians;
                    }
                }
            }
            // No error is ever reported; the angle is the only output.
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAngleBetweenUnitVectors(EsUnitVector unitVector1, EsUnitVector unitVector2, EsUnitVector unitVectorRef, ref double dAngleInRadians, bool bNeedNegative)
        {
            // First comes the unsigned angle in [0, π], then the side: the cross product of the
            // two vectors is compared with unitVectorRef.
            EsGeomError retVal = MathUtility.EsAngleBetweenUnitVectors(unitVector1, unitVector2, ref dAngleInRadians);
            EsUnitVector normalVec = new EsUnitVector();
            normalVec.coord = VectorMath.VectorCross(unitVector1.coord, unitVector2.coord);
            double dVecRefAngle = 0.0;
            // The cross product is stored unnormalised in an EsUnitVector; only its direction
            // matters for this angle test.
            retVal = MathUtility.EsAngleBetweenUnitVectors(unitVectorRef, normalVec, ref dVecRefAngle);
            // More than π/2 from the reference means the turn from unitVector1 to unitVector2 runs
            // the other way round unitVectorRef, so the angle becomes either negative or 2π minus
            // itself. Example: from x to y with reference -z, the unsigned angle is π/2; the cross
            // product z is π away from -z, so the result is -π/2 or 3π/2.
            if (dVecRefAngle > 1.5707963267948966)
            {
                if (bNeedNegative)
                {
                    dAngleInRadians = -dAngleInRadians;
                }
                else
                {
                    dAngleInRadians = 6.2831853071795862 - dAngleInRadians;
                }
            }
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAngleBetweenVectors(EsVector vector1, EsVector vector2, EsVector vectorRef, ref double dAngleInRadians, ref bool bIsNegative)
        {
            // The three inputs are normalised first. bIsNegative is only read, as the choice
            // between a negative angle and a value in [0, 2π); this call does not set it.
            EsUnitVector unitVector1 = vector1.GetUnitVector();
            EsUnitVector unitVector2 = vector2.GetUnitVector();
            EsUnitVector unitVectorRef = vectorRef.GetUnitVector();
            return MathUtility.EsAngleBetweenUnitVectors(unitVector1, unitVector2, unitVectorRef, ref dAngleInRadians, bIsNegative);
        }

        public static EsGeomError EsAxisEval(EsAxis1 EsAxis1, double dLen, ref EsPoint EsPosition)
        {
            // Position = location + dLen·axis, so dLen is a distance only when the axis has unit
            // length.
            EsVector addVector = new EsVector(EsAxis1.axis.coord) * dLen;
            EsPosition = EsAxis1.location + addVector;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisFindOrthogonal(EsAxis2 EsAxis2, ref EsVector EsOrthoDir)
        {
            // The result is left unnormalised; the EsUnitVector overload below returns the same
            // direction as a unit vector.
            EsOrthoDir = (EsVector)EsAxis2.axis * (EsVector)EsAxis2.ref_direction;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisFindOrthogonal(EsAxis2 EsAxis2, ref EsUnitVector EsOrthoDir)
        {
            EsVector OrthoDir = (EsVector)EsAxis2.axis * (EsVector)EsAxis2.ref_direction;
            EsOrthoDir = OrthoDir.GetUnitVector();
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisIntersectAxis(EsAxis1 EsAxis1_A, EsAxis1 EsAxis1_B, ref double dLen_A, ref double dLen_B, ref EsPoint EsIntsctPt)
        {
            // Parameters come first, then the point on axis A; an error from the parameter step
            // returns before EsIntsctPt is touched.
            EsGeomError EsErrCode = MathUtility.EsAxisIntersectAxis(EsAxis1_A, EsAxis1_B, ref dLen_A, ref dLen_B);
            if (EsErrCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrCode;
            }
            EsErrCode = MathUtility.EsAxisEval(EsAxis1_A, dLen_A, ref EsIntsctPt);
            return EsErrCode;
        }

        public static EsGeomError EsAxisIntersectAxis(EsAxis1 EsAxis1_A, EsAxis2 EsAxis2_B, ref double dLen_A, ref EsUV EsUvLen_B, ref EsPoint EsIntsctPt)
        {
            bool bIsOrthogonal = false;
            EsVector EsVec_OriginDiff = new EsVector();
            // EsAxis2_B is read as a plane: its location is a point on it and its axis is the
            // normal. A line starting at that point meets the plane there, with all parameters
            // zero.
            EsVec_OriginDiff = EsAxis2_B.location - EsAxis1_A.location;
            if (EsVec_OriginDiff.IsZeroVector())
            {
                dLen_A = EsUvLen_B.paramV = EsUvLen_B.paramU = 0.0;
                EsIntsctPt = (EsPoint)EsAxis1_A.location;
                return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            }
            // A line direction orthogonal to the plane normal runs parallel to the plane, so there
            // is no single crossing point.
            EsGeomError EsErrCode = MathUtility.EsUnitVectorIsOrthogonal((EsUnitVector)EsAxis1_A.axis, (EsUnitVector)EsAxis2_B.axis, ref bIsOrthogonal);
            if (EsErrCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrCode;
            }
            if (bIsOrthogonal)
            {
                return EsGeomError.ES_MATH_ERROR_PARALLEL_ENTITY;
            }
            // Length along the line = (origin offset · normal) / (line axis · normal); the
            // normal's length cancels, so only the line axis sets the units. The crossing point is
            // then expressed in the plane's own (u, v) coordinates, and once the parallel test
            // passes the method reports no errors.
            double dCos = (EsVector)EsAxis1_A.axis % (EsVector)EsAxis2_B.axis;
            double dTmpLenA = EsVec_OriginDiff % (EsVector)EsAxis2_B.axis;
            dLen_A = dTmpLenA / dCos;
            EsErrCode = MathUtility.EsAxisEval(EsAxis1_A, dLen_A, ref EsIntsctPt);
            EsErrCode = MathUtility.EsAxisProjectPoint(EsAxis2_B, EsIntsctPt, ref EsUvLen_B);
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisIntersectAxis(EsAxis1 EsAxis1_A, EsAxis1 EsAxis1_B, ref double dLen_A, ref double dLen_B)
        {
            // Parallel axes are reported as parallel, even when they lie on the same line.
            if (Vector.IsParallel(EsAxis1_A.axis.coord, EsAxis1_B.axis.coord))
            {
                return EsGeomError.ES_MATH_ERROR_PARALLEL_ENTITY;
            }
            EsVector AdjunctVect = new EsVector();
            AdjunctVect = EsAxis1_B.location - EsAxis1_A.location;
            // Same origin: that point is the intersection, at length zero on both axes.
            if (AdjunctVect.IsZeroVector())
            {
                dLen_A = dLen_B = 0.0;
                return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            }
            EsVector EsW = new EsVector();
            // AdjunctVect × axis A vanishes when B's origin lies on line A; that origin is then
            // the intersection, at length 0 on B and at its projection length on A.
            EsW.coord = Vector.Cross(AdjunctVect.coord, EsAxis1_A.axis.coord);
            if (EsW.IsZeroVector())
            {
                dLen_B = 0.0;
                EsGeomError EsErrCode = MathUtility.EsAxisProjectPoint(EsAxis1_A, (EsPoint)EsAxis1_B.location, ref dLen_A);
                return EsErrCode;
            }
            bool bIsOrthogonal = false;
            EsVector EsV = new EsVector();
            EsV.coord = EsAxis1_B.axis.coord;
            // Two lines meet only if they are coplanar, which holds when axis B is orthogonal to
            // the normal of the plane spanned by AdjunctVect and axis A. The orthogonality test
            // allows only 1E-11 radians, so nearly coplanar lines count as not intersecting.
            EsGeomError EsErrCode1 = MathUtility.EsVectorIsOrthogonal(EsW, EsV, ref bIsOrthogonal);
            if (EsErrCode1 != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrCode1;
            }
            if (!bIsOrthogonal)
            {
                return EsGeomError.ES_MATH_ERROR_DONT_INTERSECT;
            }
            double dMagnitude = 0.0;
            // dMagnitude holds axis A · axis B; the closed form below is the same as in
            // IntersectLineWithLine and likewise needs unit axes.
            dMagnitude = (EsVector)EsAxis1_A.axis % (EsVector)EsAxis1_B.axis;
            double DotProduct1 = ((dMagnitude) * dMagnitude) - 1;
            double DotProduct2 = 0;
            double DotProduct3 = 0;
            DotProduct2 = AdjunctVect % (EsVector)EsAxis1_B.axis;
            DotProduct3 = AdjunctVect % (EsVector)EsAxis1_A.axis;
            dLen_A = ((dMagnitude * DotProduct2) - DotProduct3) / DotProduct1;
            dLen_B = (DotProduct2 - (dMagnitude * DotProduct3)) / DotProduct1;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisProjectPoint(EsAxis1 EsAxis1, EsPoint EsPos, ref double dLenOrigin)
        {
            EsVector DiffVect = new EsVector();
            DiffVect = EsPos - EsAxis1.location;
            // Signed length of the offset along the axis: positive ahead of location and negative
            // behind it; it is a true distance only for a unit axis.
            dLenOrigin = DiffVect % (EsVector)EsAxis1.axis;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisProjectPoint(EsAxis2 EsAxis2, EsPoint EsPos, ref EsUV EsUvLen)
        {
            EsVector DiffVect = new EsVector();
            DiffVect = EsPos - EsAxis2.location;
            // u is measured along ref_direction, and v along the unnormalised EsAxisFindOrthogonal
            // result, so v scales with that vector's length.
            EsUvLen.paramU = DiffVect % (EsVector)EsAxis2.ref_direction;
            EsVector EsOrthoDir = new EsVector();
            MathUtility.EsAxisFindOrthogonal(EsAxis2, ref EsOrthoDir);
            EsUvLen.paramV = DiffVect % EsOrthoDir;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsAxisProjectPoint(EsAxis2 EsAxis2, EsEAxis2Dir eProjDir, EsPoint EsPos, ref double dLenOrigin, ref EsPoint EsProjection)
        {
            EsAxis1 l_iEsAxis1 = new EsAxis1();
            // Builds a one-axis frame at the same location; its direction defaults to the main
            // axis and becomes ref_direction for ES_AXIS2_X or the unit orthogonal for ES_AXIS2_Y.
            l_iEsAxis1.location.coord = EsAxis2.location.coord;
            l_iEsAxis1.axis.coord = EsAxis2.axis.coord;
            if (eProjDir == EsEAxis2Dir.ES_AXIS2_X)
            {
                l_iEsAxis1.axis = EsAxis2.ref_direction;
            }
            else if (eProjDir == EsEAxis2Dir.ES_AXIS2_Y)
            {
                MathUtility.EsAxisFindOrthogonal(EsAxis2, ref l_iEsAxis1.axis);
            }
            // A zero direction gives no line to project onto, which is reported as
            // ES_MATH_ERROR_DONT_INTERSECT.
            if (l_iEsAxis1.axis.IsZeroVector())
            {
                return EsGeomError.ES_MATH_ERROR_DONT_INTERSECT;
            }
            // Length along the chosen direction first, then the foot of the perpendicular at that
            // length.
            EsGeomError EsErrCode = MathUtility.EsAxisProjectPoint(l_iEsAxis1, EsPos, ref dLenOrigin);
            if (EsErrCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrCode;
            }
            EsErrCode = MathUtility.EsAxisEval(l_iEsAxis1, dLenOrigin, ref EsProjection);
            return EsErrCode;
        }

        public static EsGeomError EsAxisProjectPoint(EsAxis1 EspAxis1, EsPoint EsPos, ref double dLenOrigin, ref EsPoint EsProjection)
        {
            // If the projection fails, the code returns before EsProjection is written.
            EsGeomError EsErrCode = MathUtility.EsAxisProjectPoint(EspAxis1, EsPos, ref dLenOrigin);
            if (EsErrCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrCode;
            }
            EsErrCode = MathUtility.EsAxisEval(EspAxis1, dLenOrigin, ref EsProjection);
            return EsErrCode;
        }

        public static EsGeomError EsCircleEval(EsCircle circle, double t, int n_derivs, ref EsVector[] p)
        {
            // Circle frame: ref_direction gives angle 0 and normal_vec, the axis times
            // ref_direction, gives angle π/2; the radius scales both.
            EsVector normal_vec = (EsVector)circle.basis_set.axis * (EsVector)circle.basis_set.ref_direction;
            double sin_t = Math.Sin(t);
            double cos_t = Math.Cos(t);
            EsVector cosine_leg = (EsVector)circle.basis_set.ref_direction * (cos_t * circle.radius);
            EsVector sine_leg = normal_vec * (sin_t * circle.radius);

            // p must hold at least n_derivs + 1 elements. p[0] is the point; the higher entries
            // are derivatives with respect to t, without the centre term, and repeat with period
            // 4: the first derivative is r(-sin t·ref + cos t·normal), the second is the negated
            // offset, the third the negated first, and the fourth the offset again. At t = 0 with
            // r = 2, p[0] = centre + 2·ref and p[1] = 2·normal_vec.
            for (int ii = 0; ii <= n_derivs; ++ii)
            {
                if (ii == 0)
                {
                    p[0] = cosine_leg + sine_leg;
                    p[0].coord = VectorMath.VectorAdd(p[0].coord, circle.basis_set.location.coord);
                }
                else
                {
                    EsVector res_vec1 = (EsVector)circle.basis_set.ref_direction * (sin_t * circle.radius);
                    EsVector res_vec2 = normal_vec * (cos_t * circle.radius);

                    switch (ii % 4)
                    {
                        case 0:
                            p[ii] = (cosine_leg + sine_leg);
                            break;
                        case 1:
                            p[ii] = res_vec2 - res_vec1;
                            break;
                        case 2:
                            p[ii] = cosine_leg + sine_leg;
                            p[ii] = p[ii] * -1.0;
                            break;
                        case 3:
                            p[ii] = res_vec1 - res_vec2;
                            break;
                    }
                }
            }
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsCircleParameteriseVector(EsCircle circle, EsPoint position, ref double t, double dTolerance)
        {
            EsGeomError retVal = EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            double dTempP = 0.0f;
            EsPoint Esstemp = new EsPoint();
            // The foot of the perpendicular from position onto the circle's axis line lies level
            // with the point, so position minus that foot is an in-plane direction even for points
            // off the plane.
            retVal = MathUtility.EsAxisProjectPoint(circle.basis_set, EsEAxis2Dir.ES_AXIS2_AXIS, position, ref dTempP, ref Esstemp);
            if (retVal != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return retVal;
            }

            // That in-plane direction is measured from ref_direction around the axis by the
            // full-turn overload (bNeedNegative false), giving a value in [0, 2π); a point at
            // centre + r·normal_vec gives π/2.
            EsUnitVector pDir = new EsUnitVector((position - Esstemp).coord);

            double dresult = 0.0f;

            retVal = MathUtility.EsAngleBetweenUnitVectors(circle.basis_set.ref_direction, pDir, circle.basis_set.axis, ref dresult, false);
            // A result within 1E-11 of 2π is folded to 0, so the seam has a single parameter.
            dresult = MathUtility.ES_PERIOD_CORRECTION(dresult, 0.0, 2 * Math.PI, 1E-011);

            // Unless dTolerance equals NEG_MAX_VALUE, the angle is checked by evaluating the
            // circle there; a point more than dTolerance away returns ES_MATH_ERROR_NOT_ON_CURVE
            // and leaves t unchanged.
            if (MathUtility.ES_IS_TOLERANCE(dTolerance))
            {
                EsVector[] vec = new EsVector[] { new EsVector() };
                retVal = MathUtility.EsCircleEval(circle, dresult, 0, ref vec);
                EsVector vecPos = new EsVector(position.coord);

                bool tol = MathUtility.EsVectorIsEqual(vec[0], vecPos, dTolerance);

                if (!tol)
                    return EsGeomError.ES_MATH_ERROR_NOT_ON_CURVE;
            }

            t = dresult;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsEllipseEval(EsEllipse ellipse, double t, int n_derivs, ref EsVector[] p)
        {
            // Uses the same frame and derivative cycle as EsCircleEval, with R1 along
            // ref_direction and R2 along normal_vec; p again needs n_derivs + 1 elements.
            EsVector normal_vec = (EsVector)ellipse.basis_set.axis * (EsVector)ellipse.basis_set.ref_direction;
            double sin_t = Math.Sin(t);
            double cos_t = Math.Cos(t);
            EsVector cosine_leg = (EsVector)ellipse.basis_set.ref_direction * (cos_t * ellipse.R1);
            EsVector sine_leg = normal_vec * (sin_t * ellipse.R2);
            for (int ii = 0; ii <= n_derivs; ++ii)
            {
                if (ii == 0)
                {
                    p[0] = cosine_leg + sine_leg;
                    p[0].coord = VectorMath.VectorAdd(p[0].coord, ellipse.basis_set.location.coord);
                }
                else
                {
                    // res_vec1 and res_vec2 are the sine and cosine legs swapped, giving the first
                    // derivative R2·cos t·normal - R1·sin t·ref and its negation for the third.
                    EsVector res_vec1 = (EsVector)ellipse.basis_set.ref_direction * (sin_t * ellipse.R1);
                    EsVector res_vec2 = normal_vec * (cos_t * ellipse.R2);
                    switch (ii % 4)
                    {
                        case 0:
                            p[ii] = cosine_leg + sine_leg;
                            break;
                        case 1:
                            p[ii] = res_vec2 - res_vec1;
                            break;
                        case 2:
                            p[ii] = (cosine_leg + sine_leg);
                            p[ii] = p[ii] * -1.0;
                            break;
                        case 3:
                            p[ii] = res_vec1 - res_vec2;
                            break;
                    }
                }
            }
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsEllipseParameteriseVector(EsEllipse ellipse, EsPoint position, ref double t, double dTolerance)
        {
            EsUV EsTemp = new EsUV();
            EsGeomError retVal = EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            // Position is expressed in the ellipse's (u, v) frame and then divided by the radii,
            // so a point on the ellipse maps close to (cos t, sin t).
            retVal = MathUtility.EsAxisProjectPoint(ellipse.basis_set, position, ref EsTemp);
            if (retVal != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return retVal;
            }

            EsTemp.paramU = EsTemp.paramU / ellipse.R1;
            EsTemp.paramV = EsTemp.paramV / ellipse.R2;

            double dparam = 0.0;

            // Away from u = ±1 the arccosine is well conditioned; near those values the arcsine of
            // v is used instead and then moved into the right quadrant. Example: (u, v) = (-0.9,
            // 0.436) gives an arcsine of 0.451, and u < 0 turns it into π - 0.451 = 2.690.
            if (Math.Abs(EsTemp.paramU) > 0.80000000000000004)
            {
                dparam = Math.Asin(SAFE_ARC(EsTemp.paramV));
                if (L_0(EsTemp.paramU, 1E-011))
                {
                    dparam = 3.1415926535897931 - dparam;
                }
                else if (L_0(EsTemp.paramV, 1E-011) && GE_0(EsTemp.paramU, 1E-011))
                {
                    // Here v < 0 and u ≥ 0, so the arcsine is negative, and adding 2π moves it
                    // into [3π/2, 2π).
                    dparam = 6.2831853071795862 + dparam;
                }
            }
            else
            {
                // The arccosine lies in [0, π], and a negative v flips it to 2π minus itself:
                // (0.6, -0.8) gives 0.927 and then 5.356.
                dparam = Math.Acos(SAFE_ARC(EsTemp.paramU));
                if (L_0(EsTemp.paramV, 1E-011))
                {
                    dparam = 6.2831853071795862 - dparam;
                }
            }

            double dresult = 0.0;

            // The closed-form guess is exact only for points on the ellipse; Newton refinement
            // moves it to the parameter of the nearest ellipse point it finds.
            retVal = EsEllipseParameteriseVectorNewtonConvergence(ellipse, position, dparam, ref dresult);
            dresult = MathUtility.ES_PERIOD_CORRECTION(dresult, 0.0, 2 * Math.PI, 1E-011);
            // Same optional on-curve check as in EsCircleParameteriseVector, applied to the
            // refined parameter.
            if (MathUtility.ES_IS_TOLERANCE(dTolerance))
            {
                EsVector[] vec = new EsVector[] { new EsVector() };

                retVal = MathUtility.EsEllipseEval(ellipse, dresult, 0, ref vec);

                EsVector vecPos = new EsVector(position.coord);

                bool tol = MathUtility.EsVectorIsEqual(vec[0], vecPos, dTolerance);

                if (!tol)
                    return EsGeomError.ES_MATH_ERROR_NOT_ON_CURVE;
            }

            t = dresult;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsLineEval(EsLine line, double t, int n_derivs, ref EsVector[] param)
        {
            // A null param gets a fresh two-element array, enough for n_derivs up to 1; a caller
            // asking for more derivatives must pass a longer array.
            if (param == null)
            {
                param = new EsVector[] { new EsVector(), new EsVector() };
            }

            for (int ii = 0; ii <= n_derivs; ++ii)
            {
                switch (ii)
                {
                    // Point at length t along the axis.
                    case 0:
                        EsPoint pos = new EsPoint();
                        MathUtility.EsAxisEval(line.basis_set, t, ref pos);
                        param[0].coord = pos.coord;
                        break;

                    // The first derivative is the constant axis direction; every higher derivative
                    // is a zero vector.
                    case 1:
                        param[1].coord = line.basis_set.axis.coord;
                        break;

                    default:
                        param[ii] = new EsVector();
                        break;
                }
            }
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsPoint ComputeMidPoint(EsPoint point1, EsPoint point2)
        {
            return new EsPoint((point1.X + point2.X) / 2.0, (point1.Y + point2.Y) / 2.0, (point1.Z + point2.Z) / 2.0);
        }

        public static EsPoint FindEndPoint(EsPoint stPoint, double dDistance, EsVector direction)
        {
            double[] resultPt = new double[3];
            Vector.FindEndPoint(stPoint.coord, dDistance, direction.coord, resultPt);
            EsPoint EndPoint = new EsPoint(resultPt);
            return EndPoint;
        }

        public static List<EsPoint> GetCirclePoints(double[] CenterofCircle, double[] refDir1, double[] refDir2, double radius, int NoOfPoints)
        {
            List<EsPoint> ptCollectionCircle = new List<EsPoint>();

            // NoOfPoints segments of equal angle. The loop runs to i = NoOfPoints inclusive, so
            // the list holds NoOfPoints + 1 points, and the last, at 2π, repeats the first:
            // NoOfPoints = 4 gives points at 0, π/2, π, 3π/2 and 2π. NoOfPoints must be positive,
            // and the points lie on a circle only when refDir1 and refDir2 are perpendicular unit
            // vectors.
            double dAngle = (2 * Math.PI) / NoOfPoints;

            for (int i = 0; i <= NoOfPoints; i++)
            {
                EsPoint temp = new EsPoint();
                temp.X = CenterofCircle[0] + radius * ((Math.Cos(dAngle * i) * refDir1[0]) + (Math.Sin(dAngle * i) * refDir2[0]));
                temp.Y = CenterofCircle[1] + radius * ((Math.Cos(dAngle * i) * refDir1[1]) + (Math.Sin(dAngle * i) * refDir2[1]));
                temp.Z = CenterofCircle[2] + radius * ((Math.Cos(dAngle * i) * refDir1[2]) + (Math.Sin(dAngle * i) * refDir2[2]));
                ptCollectionCircle.Add(temp);
            }

            return ptCollectionCircle;
        }

        public static EsGeomError EsLineIntersectToCircle(EsLine line, EsCircle circle, ref int iNoIntrPoints, ref EsPoint[] vecIntPoints, ref double[] dParamsLine, ref double[] dParamsCircle)
        {
            EsGeomError EsErrorCode = EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            // The circle's frame doubles as a plane, so the line can be intersected with the
            // circle's plane.
            EsPlane planOfCircle = new EsPlane();
            planOfCircle.basis_set = circle.basis_set;

            // Check if the line is not orthogonal with the circle
            bool bIsOrthogonal = false;
            EsErrorCode = MathUtility.EsUnitVectorIsOrthogonal(line.basis_set.axis, circle.basis_set.axis, ref bIsOrthogonal);
            if (EsErrorCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrorCode;
            }
            // A line not parallel to the plane crosses it once, and that crossing counts as an
            // intersection only if it lies at the radius from the centre, within 1E-8.
            if (!bIsOrthogonal)
            {
                double dPlaneParam = 0.0;
                EsPoint EsPlPt = new EsPoint();
                EsErrorCode = MathUtility.EsLineIntersectToPlane(line, planOfCircle, ref dPlaneParam, ref EsPlPt);
                if (MathUtility.EQ_M(Vector.Distance(circle.basis_set.location.coord, (double[])EsPlPt.coord), circle.radius, 0.00000001))
                {
                    iNoIntrPoints = 1;
                    // Output arrays are allocated only when they are null; arrays supplied by the
                    // caller are filled in place and need room for the count returned.
                    if (vecIntPoints == null) vecIntPoints = new EsPoint[1];
                    vecIntPoints[0] = new EsPoint(EsPlPt.coord);
                    if (dParamsLine == null) dParamsLine = new double[1];
                    EsErrorCode = MathUtility.EsLineParameteriseVector(line, EsPlPt, ref dParamsLine[0], 0.00000001);

                    if (dParamsCircle == null) dParamsCircle = new double[1];
                    EsErrorCode = MathUtility.EsCircleParameteriseVector(circle, EsPlPt, ref dParamsCircle[0], 0.00000001);
                    return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                }
            }
            else if (MathUtility.EQ_0((line.basis_set.location - circle.basis_set.location) % (EsVector)circle.basis_set.axis, 0.00000001))
            {
                // The line is in the plane of the circle.
                EsPoint ProjPoint = new EsPoint();

                double dLenOrigin = 0.0;

                double dDistance = 0.0;
                // For a line in the circle's plane, the foot of the perpendicular from the centre
                // decides the case: a distance above radius + 1E-8 is a miss, a distance within
                // 1E-8 of the radius a tangent, and anything less two crossings.
                EsErrorCode = MathUtility.EsProjectPointToLine(line, circle.basis_set.location, ref dLenOrigin, ref ProjPoint);

                dDistance = Vector.Distance(circle.basis_set.location.coord, ProjPoint.coord);

                if (!MathUtility.G_M(dDistance, circle.radius, 0.00000001))
                {
                    // Circle does intersect with the line
                    if (MathUtility.EQ_M(dDistance, circle.radius, 0.00000001))
                    {
                        iNoIntrPoints = 1;
                        if (vecIntPoints == null) vecIntPoints = new EsPoint[1];
                        vecIntPoints[0] = new EsPoint(ProjPoint.coord);
                        if (dParamsLine == null) dParamsLine = new double[1];
                        dParamsLine[0] = dLenOrigin;
                        if (dParamsCircle == null) dParamsCircle = new double[1];
                        EsErrorCode = MathUtility.EsCircleParameteriseVector(circle, ProjPoint, ref dParamsCircle[0], 0.00000001);
                        return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                    }
                    double dLenIncr = 0.0;
                    // Half-chord by Pythagoras: the two crossings sit this far either side of the
                    // foot. Circle at the origin with radius 5, and a line through (0,3,0) along
                    // (1,0,0): distance 3 and half-chord 4 give line parameters -4 and 4 and
                    // points (-4,3,0) and (4,3,0). Offsetting the parameter by a length assumes a
                    // unit line axis.
                    dLenIncr = Math.Sqrt((circle.radius * circle.radius) - (dDistance * dDistance));
                    iNoIntrPoints = 2;
                    if (dParamsLine == null) dParamsLine = new double[2];
                    dParamsLine[0] = dLenOrigin - dLenIncr;
                    dParamsLine[1] = dLenOrigin + dLenIncr;
                    EsVector[] vecInter = new EsVector[] { new EsVector() };
                    EsErrorCode = MathUtility.EsLineEval(line, dParamsLine[0], 0, ref vecInter);
                    if (vecIntPoints == null) vecIntPoints = new EsPoint[2];
                    vecIntPoints[0] = new EsPoint(vecInter[0].coord);
                    EsErrorCode = MathUtility.EsLineEval(line, dParamsLine[1], 0, ref vecInter);
                    vecIntPoints[1] = new EsPoint(vecInter[0].coord);
                    if (dParamsCircle == null) dParamsCircle = new double[2];
                    EsErrorCode = MathUtility.EsCircleParameteriseVector(circle, vecIntPoints[0], ref dParamsCircle[0], 0.00000001);
                    EsErrorCode = MathUtility.EsCircleParameteriseVector(circle, vecIntPoints[1], ref dParamsCircle[1], 0.00000001);
                    return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                }
            }
            // Reached for a plane crossing off the circle, a line parallel to the plane but
            // outside it, or an in-plane line farther from the centre than the radius.
            iNoIntrPoints = 0;
            return EsGeomError.ES_MATH_ERROR_DONT_INTERSECT;
        }

        public static EsGeomError EsLineIntersectToEllipse(EsLine line, EsEllipse ellipse, ref int iNoIntrPoints, ref EsPoint[] vecIntPoints, ref double[] dParamsLine, ref double[] dParamsEllipse)
        {
            EsGeomError EsErrorCode = EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            EsPlane ellipsePlane = new EsPlane();
            ellipsePlane.basis_set = ellipse.basis_set;
            // Check whether the line is not orthogonal with the ellipse
            bool bIsOrthogonal = false;
            EsErrorCode = MathUtility.EsUnitVectorIsOrthogonal(line.basis_set.axis, ellipse.basis_set.axis, ref bIsOrthogonal);
            if (EsErrorCode != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return EsErrorCode;
            }
            // IF the line is not parallel to the ellipse
            if (!bIsOrthogonal)
            {
                double dPlaneParam = 0.0;
                EsPoint EsPlPt = new EsPoint();
                // Non-parallel case: the plane crossing counts only if EsEllipseParameteriseVector
                // accepts it as on the ellipse within 1E-8, and dParamsEllipse[0] is set only when
                // it does.
                EsErrorCode = MathUtility.EsLineIntersectToPlane(line, ellipsePlane, ref dPlaneParam, ref EsPlPt);
                if (dParamsEllipse == null) dParamsEllipse = new double[1];
                EsErrorCode = MathUtility.EsEllipseParameteriseVector(ellipse, EsPlPt, ref dParamsEllipse[0], 0.00000001);
                if (EsErrorCode == EsGeomError.ES_MATH_ERROR_NO_ERRORS)
                {
                    iNoIntrPoints = 1;
                    if (vecIntPoints == null) vecIntPoints = new EsPoint[1];
                    vecIntPoints[0] = new EsPoint(EsPlPt.coord);
                    if (dParamsLine == null) dParamsLine = new double[1];
                    EsErrorCode = MathUtility.EsLineParameteriseVector(line, vecIntPoints[0], ref dParamsLine[0], 0.00000001);
                    return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                }
            }
            // line is in the plane of ellipse
            else if (MathUtility.EQ_0((line.basis_set.location - ellipse.basis_set.location) % (EsVector)ellipse.basis_set.axis, 0.00000001))
            {
                // In-plane case: scaling the ref_direction component by R2/R1 turns the ellipse
                // into a circle of radius R2 and maps the point at parameter t to the circle point
                // at the same angle. The line is mapped by sending two of its points, at
                // parameters 0 and 1, through the same scaling. With R1 = 4 and R2 = 2, a line
                // point at (4, 1) in (u, v) becomes (2, 1).
                double dRadiiRatio = ellipse.R2 / ellipse.R1;
                EsPoint[] vecLinePts = new EsPoint[] { new EsPoint(line.basis_set.location.coord), new EsPoint() };
                EsVector[] vecInter = new EsVector[] { new EsVector() };
                EsErrorCode = MathUtility.EsLineEval(line, 1.0, 0, ref vecInter);
                vecLinePts[1] = new EsPoint(vecInter[0].coord);
                vecInter = null;
                // Perpendicular to ellipse - basically its just a reduced circle collapsed in one dimension
                EsVector vecTmpNorm = (EsVector)ellipse.basis_set.axis * (EsVector)ellipse.basis_set.ref_direction;
                EsLine lTmpLine = new EsLine();
                lTmpLine.basis_set.location = ellipse.basis_set.location;
                lTmpLine.basis_set.axis.coord = vecTmpNorm.coord;
                EsPoint[] EsPtOnCircle = new EsPoint[] { new EsPoint(), new EsPoint() };
                for (int ii = 0; ii < 2; ++ii)
                {
                    double dLenOrigin = 0.0;
                    EsPoint ProjPoint = new EsPoint();
                    // ProjPoint is the foot on the line through the centre along normal_vec; the
                    // offset from it is the ref_direction component, the only part that gets
                    // scaled.
                    EsErrorCode = MathUtility.EsProjectPointToLine(lTmpLine, vecLinePts[ii], ref dLenOrigin, ref ProjPoint);
                    EsVector vecRadVec = vecLinePts[ii] - ProjPoint;
                    EsPtOnCircle[ii].coord[0] = ProjPoint.coord[0] + (vecRadVec.coord[0] * dRadiiRatio);
                    EsPtOnCircle[ii].coord[1] = ProjPoint.coord[1] + (vecRadVec.coord[1] * dRadiiRatio);
                    EsPtOnCircle[ii].coord[2] = ProjPoint.coord[2] + (vecRadVec.coord[2] * dRadiiRatio);
                }
                EsLine lEffLine = new EsLine();
                lEffLine.basis_set.location = EsPtOnCircle[0];
                // The mapped line runs from the second mapped point toward the first; its own
                // parameters are replaced later, since only the angles carry back to the ellipse.
                lEffLine.basis_set.axis = new EsUnitVector((EsPtOnCircle[0] - EsPtOnCircle[1]).coord);
                EsCircle lEffCirc = new EsCircle();
                lEffCirc.radius = ellipse.R2;
                lEffCirc.basis_set = ellipse.basis_set;
                // Circle parameters are written straight into dParamsEllipse because the scaling
                // keeps angles.
                EsErrorCode = MathUtility.EsLineIntersectToCircle(lEffLine, lEffCirc, ref iNoIntrPoints, ref vecIntPoints, ref dParamsLine, ref dParamsEllipse);
                if (iNoIntrPoints == 1)
                {
                    vecInter = new EsVector[] { new EsVector() };
                    // The real intersection points come from evaluating the ellipse at those
                    // angles, and the line parameters are recomputed by projecting those points
                    // onto the original line, replacing the values found on the mapped line.
                    EsErrorCode = MathUtility.EsEllipseEval(ellipse, dParamsEllipse[0], 0, ref vecInter);
                    vecIntPoints[0].coord = vecInter[0].coord;
                    vecInter = null;
                    EsErrorCode = MathUtility.EsLineParameteriseVector(line, vecIntPoints[0], ref dParamsLine[0], 0.00000001);
                    return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                }
                else if (iNoIntrPoints == 2)
                {
                    vecInter = new EsVector[] { new EsVector() };
                    EsErrorCode = MathUtility.EsEllipseEval(ellipse, dParamsEllipse[0], 0, ref vecInter);
                    vecIntPoints[0].coord = vecInter[0].coord;
                    EsErrorCode = MathUtility.EsLineParameteriseVector(line, vecIntPoints[0], ref dParamsLine[0], 0.00000001);
                    EsErrorCode = MathUtility.EsEllipseEval(ellipse, dParamsEllipse[1], 0, ref vecInter);
                    vecIntPoints[1].coord = vecInter[0].coord;
                    EsErrorCode = MathUtility.EsLineParameteriseVector(line, vecIntPoints[1], ref dParamsLine[1], 0.00000001);
                    return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
                }
            }
            // Same miss cases as in the circle version, plus a plane crossing that the ellipse
            // rejects.
            iNoIntrPoints = 0;
            return EsGeomError.ES_MATH_ERROR_DONT_INTERSECT;
        }

        public static EsGeomError EsLineIntersectToPlane(EsLine line, EsPlane plane, ref double int_line_param, ref EsPoint int_line_point)
        {
            EsUV int_plane_param = new EsUV();
            // The plane-side (u, v) parameters are computed but dropped; a line parallel to the
            // plane returns ES_MATH_ERROR_PARALLEL_ENTITY.
            EsGeomError EsErrorCode = MathUtility.EsAxisIntersectAxis(line.basis_set, plane.basis_set, ref int_line_param, ref int_plane_param, ref int_line_point);
            return EsErrorCode;
        }

        public static EsGeomError EsLineParameteriseVector(EsLine line, EsPoint position, ref double t, double dTolerance)
        {
            double dParamV = 0.0;
            EsGeomError retVal = EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            // t is the projection of position onto the line, so a point off the line gets the
            // parameter of its foot.
            retVal = MathUtility.EsAxisProjectPoint(line.basis_set, position, ref dParamV);
            if (retVal != EsGeomError.ES_MATH_ERROR_NO_ERRORS)
            {
                return retVal;
            }

            t = dParamV;
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsVectorIsOrthogonal(EsVector vector1, EsVector vector2, ref bool is_orthogonal)
        {
            // Each input is normalised first, so EsUnitVectorIsOrthogonal compares directions
            // rather than lengths.
            EsUnitVector unitVector1 = vector1.GetUnitVector();
            EsUnitVector unitVector2 = vector2.GetUnitVector();
            EsGeomError retVal = MathUtility.EsUnitVectorIsOrthogonal(unitVector1, unitVector2, ref is_orthogonal);
            return retVal;
        }

        public static EsGeomError EsUnitVectorIsOrthogonal(EsUnitVector unitVector1, EsUnitVector unitVector2, ref bool is_orthogonal)
        {
            // The coordinates are copied into new arrays, so normalising them leaves the caller's
            // vectors unchanged.
            double[] coord1 = new double[] { ((EsVector)unitVector1).coord[0], ((EsVector)unitVector1).coord[1], ((EsVector)unitVector1).coord[2] };
            double[] coord2 = new double[] { ((EsVector)unitVector2).coord[0], ((EsVector)unitVector2).coord[1], ((EsVector)unitVector2).coord[2] };

            Vector.Normalize(ref coord1, _m_dTolAngforTess);
            Vector.Normalize(ref coord2, _m_dTolAngforTess);

            // Orthogonal only within 1E-11 radians of π/2, and anything further off counts as not
            // orthogonal; no error is reported either way.
            if (Math.Abs(Vector.FindAngleBtwn2Vect(coord1, coord2) - (Math.PI / 2)) < angular_tolerance)
            {
                is_orthogonal = true;
            }
            else
            {
                is_orthogonal = false;
            }
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static EsGeomError EsProjectPointToLine(EsLine line, EsPoint position, ref double tProj, ref EsPoint ProjPoint)
        {
            EsGeomError EsErrorCode = MathUtility.EsAxisProjectPoint(line.basis_set, position, ref tProj, ref ProjPoint);
            return EsErrorCode;
        }

        public static EsGeomError EsProjectPointToPlane(EsPlane plane, EsPoint position, ref double u, ref double v, ref EsPoint ProjPoint)
        {
            EsVector DiffVect = new EsVector();
            DiffVect = position - plane.basis_set.location;
            // A point at the plane's origin projects to itself at (0, 0).
            if (DiffVect.IsZeroVector())
            {
                u = 0;
                v = 0;
                ProjPoint.coord = position.coord;
                return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
            }
            // u uses ref_direction as given, while v uses the normalised axis * ref_direction.
            // ProjPoint is rebuilt from the location and these two coordinates, so it must not be
            // null.
            u = DiffVect % (EsVector)plane.basis_set.ref_direction;
            EsVector EsOrthoDir = (EsVector)plane.basis_set.axis * (EsVector)plane.basis_set.ref_direction;
            EsOrthoDir.Normalize();
            // A zero orthogonal direction returns ES_MATH_ERROR_GEOM_ERROR, with u already
            // written.
            if (EsOrthoDir.IsZeroVector())
            {
                return EsGeomError.ES_MATH_ERROR_GEOM_ERROR;
            }
            v = DiffVect % EsOrthoDir;
            ProjPoint.X = plane.basis_set.location.X + (u * plane.basis_set.ref_direction.i) + (v * EsOrthoDir.i);
            ProjPoint.Y = plane.basis_set.location.Y + (u * plane.basis_set.ref_direction.j) + (v * EsOrthoDir.j);
            ProjPoint.Z = plane.basis_set.location.Z + (u * plane.basis_set.ref_direction.k) + (v * EsOrthoDir.k);
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static void UpdateBoundingBox(EsPoint PointData, ref Box3D BoundingBox)
        {
            // Each coordinate widens its own minimum or maximum independently. To start from a
            // single point, the box must begin with every min above and every max below any
            // coordinate.
            if (BoundingBox.xmin > PointData.X)
            {
                BoundingBox.xmin = PointData.X;
            }
            if (BoundingBox.ymin > PointData.Y)
            {
                BoundingBox.ymin = PointData.Y;
            }
            if (BoundingBox.zmin > PointData.Z)
            {
                BoundingBox.zmin = PointData.Z;
            }
            if (BoundingBox.xmax < PointData.X)
            {
                BoundingBox.xmax = PointData.X;
            }
            if (BoundingBox.ymax < PointData.Y)
            {
                BoundingBox.ymax = PointData.Y;
            }
            if (BoundingBox.zmax < PointData.Z)
            {
                BoundingBox.zmax = PointData.Z;
            }
        }

        public static Box3D GetBoundingBoxFromBoxes(ref ArrayList l_aBox3DCollection)
        {
            // The list must hold at least one Box3D; the first entry is the starting box, and each
            // later one widens it axis by axis.
            Box3D BoundingBox = (Box3D)l_aBox3DCollection[0];
            for (int i = 1; i < l_aBox3DCollection.Count; i++)
            {
                if (BoundingBox.xmax < ((Box3D)l_aBox3DCollection[i]).xmax)
                {
                    BoundingBox.xmax = ((Box3D)l_aBox3DCollection[i]).xmax;
                }
                if (BoundingBox.ymax < ((Box3D)l_aBox3DCollection[i]).ymax)
                {
                    BoundingBox.ymax = ((Box3D)l_aBox3DCollection[i]).ymax;
                }
                if (BoundingBox.zmax < ((Box3D)l_aBox3DCollection[i]).zmax)
                {
                    BoundingBox.zmax = ((Box3D)l_aBox3DCollection[i]).zmax;
                }

                if (BoundingBox.xmin > ((Box3D)l_aBox3DCollection[i]).xmin)
                {
                    BoundingBox.xmin = ((Box3D)l_aBox3DCollection[i]).xmin;
                }
                if (BoundingBox.ymin > ((Box3D)l_aBox3DCollection[i]).ymin)
                {
                    BoundingBox.ymin = ((Box3D)l_aBox3DCollection[i]).ymin;
                }
                if (BoundingBox.zmin > ((Box3D)l_aBox3DCollection[i]).zmin)
                {
                    BoundingBox.zmin = ((Box3D)l_aBox3DCollection[i]).zmin;
                }
            }
            return BoundingBox;
        }

        public static void ProjectPointOnLine(double[] vecPos, double[] vecAxis, double[] ptToProj, ref double dParam)
        {
            // The axis is normalised, so dParam is the signed distance from vecPos to the foot of
            // the perpendicular, whatever the length of vecAxis.
            double[] VecAtoC = VectorMath.VectorSubtract(ptToProj, vecPos);
            vecAxis = VectorMath.VectorNormalise(vecAxis);
            dParam = VectorMath.VectorDot(VecAtoC, vecAxis);
        }

        public static void ProjectPointOnPlane(double[] vecPos, double[] vecRefU, double[] vecRefV, double[] ptToProj, ref double dParamU, ref double dParamV)
        {
            // Each coordinate is the dot product with its own normalised direction; these match
            // plane coordinates only when vecRefU and vecRefV are perpendicular.
            double[] VecAtoC = VectorMath.VectorSubtract(ptToProj, vecPos);
            vecRefU = VectorMath.VectorNormalise(vecRefU);
            dParamU = VectorMath.VectorDot(VecAtoC, vecRefU);
            vecRefV = VectorMath.VectorNormalise(vecRefV);
            dParamV = VectorMath.VectorDot(VecAtoC, vecRefV);
        }

        public static void RotatePointAboutAxis(double Angle, double[] Axis, ref double[] rotPoint)
        {
            double[] AfterRot = new double[3];
            // Angle is in degrees and is converted to radians; Axis passes through the origin and
            // is used as given, so it must be unit length for a pure rotation.
            double theta = (PI * Angle) / 180;
            double cosTheta = Math.Cos(theta);
            double sinTheta = Math.Sin(theta);
            // These are the rows of the same axis-angle matrix as in CreateRotationAboutOrigin.
            // The results go into AfterRot because every row reads the original coordinates;
            // writing rotPoint[0] first would feed the new x into the next two rows. A 90° turn
            // about (0,0,1) sends (1,0,0) to (0,1,0).
            AfterRot[0] = ((rotPoint[0] * (cosTheta + ((1 - cosTheta) * Axis[0] * Axis[0]))) +
                           (rotPoint[1] * (((1 - cosTheta) * Axis[1] * Axis[0]) - (sinTheta * Axis[2]))) +
                           (rotPoint[2] * (((1 - cosTheta) * Axis[2] * Axis[0]) + (sinTheta * Axis[1]))));

            AfterRot[1] = ((rotPoint[0] * (((1 - cosTheta) * Axis[0] * Axis[1]) + (sinTheta * Axis[2]))) +
                                          (rotPoint[1] * (cosTheta + ((1 - cosTheta) * Axis[1] * Axis[1]))) +
                                          (rotPoint[2] * (((1 - cosTheta) * Axis[2] * Axis[1]) - (sinTheta * Axis[0]))));
            AfterRot[2] = ((rotPoint[0] * (((1 - cosTheta) * Axis[0] * Axis[2]) - (sinTheta * Axis[1]))) +
                                          (rotPoint[1] * (((1 - cosTheta) * Axis[1] * Axis[2]) + (sinTheta * Axis[0]))) +
                                          (rotPoint[2] * (cosTheta + ((1 - cosTheta) * Axis[2] * Axis[2]))));

            rotPoint[0] = AfterRot[0];
            rotPoint[1] = AfterRot[1];
            rotPoint[2] = AfterRot[2];
        }


        public static bool TransformPointToViewPlane(double[] viewPlaneData, double[] pointToTransform, ref double[] TransformedPoint)
        {
            double[,] transMat = new double[4, 4];
            if (viewPlaneData != null)
            {
                // The 16 values are read in row-major order, transMat[i, j] = viewPlaneData[4i +
                // j]; the assignments simply fill the matrix column by column. A null array gives
                // the identity instead.
                transMat[0, 0] = viewPlaneData[0];
                transMat[1, 0] = viewPlaneData[4];
                transMat[2, 0] = viewPlaneData[8];
                transMat[3, 0] = viewPlaneData[12];

                transMat[0, 1] = viewPlaneData[1];
                transMat[1, 1] = viewPlaneData[5];
                transMat[2, 1] = viewPlaneData[9];
                transMat[3, 1] = viewPlaneData[13];

                transMat[0, 2] = viewPlaneData[2];
                transMat[1, 2] = viewPlaneData[6];
                transMat[2, 2] = viewPlaneData[10];
                transMat[3, 2] = viewPlaneData[14];

                transMat[0, 3] = viewPlaneData[3];
                transMat[1, 3] = viewPlaneData[7];
                transMat[2, 3] = viewPlaneData[11];
                transMat[3, 3] = viewPlaneData[15];
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 4; j++)
                    {
                        transMat[i, j] = (i == j) ? ((double)1) : ((double)0);
                    }
                }
            }
            double[] transVect = new double[3] { 0, 0, 0 };

            transVect = Matrix4X4.TransformPoint(transMat, pointToTransform);

            // TransformedPoint must already hold three elements. If Matrix4X4.TransformPoint
            // returns null, the input point is copied through and the method returns false.
            if (transVect != null)
            {
                TransformedPoint[0] = transVect[0];
                TransformedPoint[1] = transVect[1];
                TransformedPoint[2] = transVect[2];
                return true;
            }
            else
            {
                TransformedPoint[0] = pointToTransform[0];
                TransformedPoint[1] = pointToTransform[1];
                TransformedPoint[2] = pointToTransform[2];
                return false;
            }
        }

        public static void GetRotationMatrixFromTransMatrix(double[,] TransMatrix, ref double[,] RotationMatrix)
        {
            // Keeps the upper-left 3×3 block and sets the rest to identity values, which drops the
            // translation; if either matrix is null, nothing is written.
            if (TransMatrix != null && RotationMatrix != null)
            {
                RotationMatrix[0, 0] = TransMatrix[0, 0];
                RotationMatrix[0, 1] = TransMatrix[0, 1];
                RotationMatrix[0, 2] = TransMatrix[0, 2];
                RotationMatrix[0, 3] = 0;

                RotationMatrix[1, 0] = TransMatrix[1, 0];
                RotationMatrix[1, 1] = TransMatrix[1, 1];
                RotationMatrix[1, 2] = TransMatrix[1, 2];
                RotationMatrix[1, 3] = 0;

                RotationMatrix[2, 0] = TransMatrix[2, 0];
                RotationMatrix[2, 1] = TransMatrix[2, 1];
                RotationMatrix[2, 2] = TransMatrix[2, 2];
                RotationMatrix[2, 3] = 0;

                RotationMatrix[3, 0] = 0;
                RotationMatrix[3, 1] = 0;
                RotationMatrix[3, 2] = 0;
                RotationMatrix[3, 3] = 1;
            }
        }

        private static EsGeomError EsEllipseParameteriseVectorNewtonConvergence(EsEllipse ellipse, EsPoint position, double guess_param, ref double param)
        {
            // Newton's method on f(t) = ½|E(t) - P|², where f' = E'·(E - P) and f'' = E''·(E - P)
            // + |E'|², with E and its first two derivatives taken from EsEllipseEval in
            // param_cache. param holds the best parameter seen, starting from the guess.
            param = guess_param;
            double current_param = guess_param;
            double delta_param = 0.0;
            double min_dist = 1.0E+100;
            EsVector[] param_cache = new EsVector[3];
            for (int ii = 0; ii < 3; ++ii)
            {
                param_cache[ii] = new EsVector();
            }
            EsVector dist_vec = new EsVector();

            for (int iter = 0; iter < MAX_ITER; ++iter)
            {
                // Each iteration needs the point plus two derivatives, hence the three-element
                // cache.
                MathUtility.EsEllipseEval(ellipse, current_param, 2, ref param_cache);
                dist_vec.coord = VectorMath.VectorSubtract(param_cache[0].coord, position.coord);
                double dist = dist_vec.GetMagnitude();
                // The loop stops on an exact hit, records any strictly better distance, and stops
                // once the distance grows, keeping the earlier best; an equal distance just
                // carries on.
                if (dist < 1.0E-16)
                {
                    break;
                }
                else if (dist < min_dist)
                {
                    min_dist = dist;
                    param = current_param;
                }
                else if (dist > min_dist)
                {
                    break;
                }

                double dot_prod = 0.0;
                double denom = 0.0;
                double mag_1st_der = 0.0;
                dot_prod = param_cache[1] % dist_vec;
                mag_1st_der = param_cache[1].GetMagnitude();
                denom = param_cache[2] % dist_vec;
                denom += mag_1st_der * mag_1st_der;
                // The loop also stops when f'' is zero, or when the tangent is within
                // angular_tolerance of perpendicular to the miss vector, which is the condition
                // for a nearest point.
                if ((denom == 0.0) || (System.Math.Abs((dot_prod) / (mag_1st_der * dist)) < angular_tolerance))
                {
                    break;
                }

                delta_param = dot_prod / denom;

                // Stop loop when convergence is reached
                if (System.Math.Abs(delta_param) < 1.0E-16)
                {
                    break;
                }

                // Newton step, then a single wrap into [0, 2π]: -0.1 becomes 2π - 0.1, and 2π +
                // 0.1 becomes 0.1.
                current_param -= delta_param;
                if (current_param < 0)
                {
                    current_param = 2 * System.Math.PI - (0 - current_param);
                }
                if (current_param > 2 * System.Math.PI)
                {
                    current_param = 0 + (current_param - (2 * System.Math.PI));
                }
            }

            for (int ii2 = 0; ii2 < 3; ++ii2)
            {
                param_cache[ii2] = null;
            }

            // No error is ever reported; a loop that ends at MAX_ITER still leaves the best
            // parameter in param.
            return EsGeomError.ES_MATH_ERROR_NO_ERRORS;
        }

        public static void LineGetIntersectPointOnCurve(EsLine FirstCurve, ArrayList SecondCurve, double[] ParameterValues, ref double[] IntersectionPoint)
        {
            // A null or empty SecondCurve, or a line origin with null coordinates, returns without
            // writing anything.
            if (SecondCurve != null && SecondCurve.Count > 0)
            {
                double[] startPoint = FirstCurve.basis_set.location.coord;
                if (startPoint == null) return;

                // IntersectionPoint is allocated only when it is null. Distance starts at 0, which
                // GetClosestIntersectionPoint reads as no point chosen yet, and it is shared
                // across all curves, so the nearest qualifying hit over every curve wins.
                if (IntersectionPoint == null)
                    IntersectionPoint = new double[3];

                double Distance = 0.0;
                for (int i = 0; i < SecondCurve.Count; i++)
                {
                    ArrayList IntersectPoints = new ArrayList();
                    ArrayList paramValue = new ArrayList();

                    // Entries that do not implement IESCurve are skipped. ParameterValues[i] is
                    // the parameter limit for curve i, so it needs an entry for each curve.
                    if (SecondCurve[i] is IESCurve)
                    {
                        ES_CURVETYPE eCurveType = ((IESCurve)SecondCurve[i]).CurveType;
                        switch (eCurveType)
                        {
                            case ES_CURVETYPE.ES_LINE:
                                {
                                    EsLine l_iEsLine2 = (EsLine)SecondCurve[i];
                                    // A curve with a zero axis is skipped, and its empty lists
                                    // leave the result unchanged.
                                    if (l_iEsLine2.basis_set.axis.IsZeroVector())
                                        break;

                                    EsPoint EsIntsctPt = new EsPoint();
                                    double dLen_A1 = 0.0;
                                    double dLen_B = 0.0;
                                    EsAxis1 mCurLine = FirstCurve.basis_set;
                                    EsAxis1 mSecLine = l_iEsLine2.basis_set;
                                    EsGeomError iCode = MathUtility.EsAxisIntersectAxis(mCurLine, mSecLine, ref dLen_A1, ref dLen_B, ref EsIntsctPt);
                                    if (iCode == 0)
                                    {
                                        // For two lines, the stored parameter is the length along
                                        // the second line, dLen_B, which the filter compares with
                                        // that curve's limit.
                                        paramValue.Add(dLen_B);
                                        IntersectPoints.Add(EsIntsctPt.coord);
                                    }
                                }
                                break;

                            case ES_CURVETYPE.ES_CIRCULAR_ARC:
                                {
                                    EsCircle iEsCircle = (EsCircle)SecondCurve[i];
                                    if (iEsCircle.basis_set.axis.IsZeroVector())
                                        break;
                                    EsPoint[] vecIntPoints = null;
                                    double[] EsDParamLine = null;
                                    double[] EsDParamCircle = null;
                                    int iNoIntrPoints = 0;
                                    EsGeomError iResult = MathUtility.EsLineIntersectToCircle(FirstCurve, iEsCircle, ref iNoIntrPoints, ref vecIntPoints, ref EsDParamLine, ref EsDParamCircle);
                                    // Circle parameters are the angles of the hits on the circle;
                                    // they and the points are added index for index, so
                                    // parameterValue[j] matches intersectPoints[j].
                                    if (iNoIntrPoints != 0 && iResult == 0)
                                    {
                                        for (int iIntrCircl = 0; iIntrCircl < EsDParamCircle.Length; iIntrCircl++)
                                        {
                                            paramValue.Add(EsDParamCircle[iIntrCircl]);
                                        }
                                        for (int iIntrCublPnt = 0; iIntrCublPnt < vecIntPoints.Length; iIntrCublPnt++)
                                        {
                                            IntersectPoints.Add(vecIntPoints[iIntrCublPnt].coord);
                                        }
                                    }
                                }
                                break;

                            case ES_CURVETYPE.ES_ELLIPSE:
                                {
                                    EsEllipse iEsEllipse = (EsEllipse)SecondCurve[i];
                                    if (iEsEllipse.basis_set.axis.IsZeroVector())
                                        break;
                                    EsPoint[] vecIntPoints = null;
                                    double[] EsDParamLine = null;
                                    double[] EsDParamEllipse = null;
                                    int iNoIntrPoints = 0;
                                    // Same as the circle case, with ellipse angles;
                                    // EsLineIntersectToEllipse returns
                                    // ES_MATH_ERROR_DONT_INTERSECT with a zero count when it finds
                                    // nothing.
                                    EsGeomError iResult = MathUtility.EsLineIntersectToEllipse(FirstCurve, iEsEllipse, ref iNoIntrPoints, ref vecIntPoints, ref EsDParamLine, ref EsDParamEllipse);
                                    if (iNoIntrPoints != 0 && iResult == 0)
                                    {
                                        for (int iIntrLine = 0; iIntrLine < EsDParamEllipse.Length; iIntrLine++)
                                        {
                                            paramValue.Add(EsDParamEllipse[iIntrLine]);
                                        }
                                        for (int iIntrEllipsePnt = 0; iIntrEllipsePnt < vecIntPoints.Length; iIntrEllipsePnt++)
                                        {
                                            IntersectPoints.Add(vecIntPoints[iIntrEllipsePnt].coord);
                                        }
                                    }
                                }
                                break;
                        }
                        // Curve types other than line, circular arc and ellipse add nothing, so
                        // for them this call changes nothing.
                        MathUtility.GetClosestIntersectionPoint(startPoint, ref Distance, IntersectPoints, ParameterValues[i], paramValue, ref IntersectionPoint);
                        IntersectPoints.Clear();
                        IntersectPoints = null;
                        paramValue.Clear();
                        paramValue = null;
                    }
                }
            }
        }

        private static void GetClosestIntersectionPoint(double[] CurveLocation, ref double l_Distance, ArrayList intersectPoints, double ParamValue, ArrayList parameterValue, ref double[] IntersectionPoint)
        {
            if (IntersectionPoint == null)
                IntersectionPoint = new double[3];
            for (int j = 0; j < intersectPoints.Count; j++)
            {
                double[] intersectionPt = new double[3];
                intersectionPt = (double[])intersectPoints[j];
                double currentDistance = Vector.Distance(intersectionPt, CurveLocation);
                // Only hits whose curve parameter lies in [0, ParamValue) qualify, and of those
                // the one nearest CurveLocation replaces IntersectionPoint. The first qualifying
                // hit is taken whatever its distance, because l_Distance = 0 means none has been
                // chosen yet.
                if (((double)parameterValue[j] >= 0) && ((double)parameterValue[j] < ParamValue))
                {
                    if (l_Distance == 0)
                    {
                        IntersectionPoint[0] = intersectionPt[0];
                        IntersectionPoint[1] = intersectionPt[1];
                        IntersectionPoint[2] = intersectionPt[2];
                        l_Distance = currentDistance;
                    }
                    else if (currentDistance < l_Distance)
                    {
                        l_Distance = currentDistance;
                        IntersectionPoint[0] = intersectionPt[0];
                        IntersectionPoint[1] = intersectionPt[1];
                        IntersectionPoint[2] = intersectionPt[2];
                    }
                }
                intersectionPt = null;
            }
        }

        public static double GetMinDistBetweenPointAndPlane(double[] dPointAwayFromPlane, double[] dPointOnPlane, double[] dPlaneNormal, bool bNeedAbsoluteVal = true)
        {
            // Signed distance n·(P - Q)/|n|, positive on the side the normal points to; the normal
            // need not be unit length. With n = (0,0,2), P = (1,1,5) and Q = (0,0,1): dot 8 and
            // length 2 give a distance of 4. A zero normal returns 0.
            double dTempDist = dPlaneNormal[0] * (dPointAwayFromPlane[0] - dPointOnPlane[0]) + dPlaneNormal[1] * (dPointAwayFromPlane[1] - dPointOnPlane[1]) + dPlaneNormal[2] * (dPointAwayFromPlane[2] - dPointOnPlane[2]);

            double dDiv = 0;

            dDiv = Math.Sqrt(dPlaneNormal[0] * dPlaneNormal[0] + dPlaneNormal[1] * dPlaneNormal[1] + dPlaneNormal[2] * dPlaneNormal[2]);

            if (!bNeedAbsoluteVal)
            {
                if (dDiv != 0)
                    return dTempDist / dDiv;
                return 0;
            }
            else
            {
                if (dDiv != 0)
                    return Math.Abs(dTempDist / dDiv);
                return 0;
            }
        }

        private static bool ES_IS_TOLERANCE(double dTolerance)
        {
            // False only for exactly NEG_MAX_VALUE; any other value, including zero or a negative
            // one, turns the on-curve check on.
            return dTolerance != NEG_MAX_VALUE;
        }
        /// <summary>
        /// Passing this as dTolerance to EsCircleParameteriseVector or EsEllipseParameteriseVector
        /// turns their on-curve check off.
        /// </summary>
        const Double NEG_MAX_VALUE = -3.14158E+13;
    }
}
