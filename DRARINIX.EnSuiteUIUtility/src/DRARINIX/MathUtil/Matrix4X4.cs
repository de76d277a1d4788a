/*
 * Multiplies, inverts and applies 4×4 double matrices. Product and GetInverseMatrix write into a
 * caller-supplied ref array, allocating it only when it is null. GetInverseMatrix copies its input
 * into jagged arrays and hands them to Invert, which runs Gauss-Jordan elimination with partial
 * pivoting. TransformPoint treats a 3-element point as (x, y, z, 1) and returns a new array.
 */
using System;

namespace DRARINIX.MathUtil
{
    /// <summary>
    /// 4×4 matrices in row order; a point is a column vector, so the translation is column 3.
    /// </summary>
    public static class Matrix4X4
    {
        /// <summary>
        /// result = m1 · m2.
        /// </summary>
        public static void Product(double[,] m1, double[,] m2, ref double[,] result)
        {
            // The sum goes into a scratch array first, so result may be the same array as m1 or m2
            // without inputs being overwritten mid-product.
            double[,] product = new double[4, 4];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    double sum = 0.0;
                    for (int k = 0; k < 4; k++)
                        sum += m1[i, k] * m2[k, j];
                    product[i, j] = sum;
                }
            }
            if (result == null)
                result = new double[4, 4];
            // Array.Copy on two rectangular arrays copies all 16 elements in row order.
            Array.Copy(product, result, 16);
        }

        /// <summary>
        /// Inverse by Gauss-Jordan elimination; throws MatrixMathException for a singular matrix.
        /// </summary>
        public static void GetInverseMatrix(double[,] m, ref double[,] inverse)
        {
            // Invert takes jagged arrays, so the rectangular input is copied element by element,
            // and b receives the inverse.
            double[][] a = new double[4][];
            double[][] b = new double[4][];
            for (int i = 0; i < 4; i++)
            {
                a[i] = new double[4];
                b[i] = new double[4];
                for (int j = 0; j < 4; j++)
                    a[i][j] = m[i, j];
            }
            Invert(a, b);
            if (inverse == null)
                inverse = new double[4, 4];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    inverse[i, j] = b[i][j];
        }

        /// <summary>
        /// Writes the inverse of m into result (both 4×4, m unchanged); throws MatrixMathException
        /// for a singular matrix.
        /// </summary>
        public static void Invert(double[][] m, double[][] result)
        {
            // Augmented matrix [m | I]: row operations turn the left half into I, and the right
            // half then holds the inverse.
            double[,] a = new double[4, 8];
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    a[i, j] = m[i][j];
                    a[i, j + 4] = (i == j) ? 1.0 : 0.0;
                }
            }
            for (int col = 0; col < 4; col++)
            {
                // Partial pivoting picks, from rows col to 3, the row with the largest absolute
                // value in this column; for column values 0.1 and 3, the row holding 3 becomes the
                // pivot.
                int pivot = col;
                for (int row = col + 1; row < 4; row++)
                {
                    if (Math.Abs(a[row, col]) > Math.Abs(a[pivot, col]))
                        pivot = row;
                }
                // If even the largest candidate is below 1E-15, the column has no usable pivot and
                // the matrix is treated as singular.
                if (Math.Abs(a[pivot, col]) < 1E-15)
                    throw new MatrixMathException();
                if (pivot != col)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        double t = a[col, j];
                        a[col, j] = a[pivot, j];
                        a[pivot, j] = t;
                    }
                }
                // The pivot is read once, because dividing the row changes a[col, col] to 1 part
                // way through the loop.
                double div = a[col, col];
                for (int j = 0; j < 8; j++)
                    a[col, j] /= div;
                for (int row = 0; row < 4; row++)
                {
                    if (row == col)
                        continue;
                    double f = a[row, col];
                    if (f == 0.0)
                        continue;
                    for (int j = 0; j < 8; j++)
                        a[row, j] -= f * a[col, j];
                }
            }
            // Column 4 onward of each row is the inverse.
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    result[i][j] = a[i, j + 4];
        }

        /// <summary>
        /// Applies the matrix to the point (x, y, z, 1); null when either argument is missing.
        /// </summary>
        public static double[] TransformPoint(double[,] m, double[] point)
        {
            if (m == null || point == null || point.Length < 3)
                return null;
            double[] result = new double[3];
            for (int i = 0; i < 3; i++)
                result[i] = m[i, 0] * point[0] + m[i, 1] * point[1] + m[i, 2] * point[2] + m[i, 3];
            // w is the homogeneous coordinate. Results are divided only when w is neither 0 nor 1,
            // so with w = 2 an x of 4 becomes 2, and w = 0 leaves the values undivided.
            double w = m[3, 0] * point[0] + m[3, 1] * point[1] + m[3, 2] * point[2] + m[3, 3];
            if (w != 0.0 && w != 1.0)
            {
                for (int i = 0; i < 3; i++)
                    result[i] /= w;
            }
            return result;
        }
    }
}
