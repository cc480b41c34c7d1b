namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;

    /// <summary>
    /// The inverse of a square matrix, computed by Gauss-Jordan elimination with partial
    /// pivoting, so that A * A^-1 = I.
    /// </summary>
    public class Inverse : DenseMatrix
    {
        /// <exception cref="java.lang.IllegalArgumentException">when A is not square, or is singular</exception>
        public Inverse(Matrix A) : base(invert(A))
        {
        }

        /// <summary>
        /// Works on copies of A's entries, so A is never changed. The rows of a and inverse are
        /// reduced together, and once a has become I, inverse holds A^-1.
        /// </summary>
        private static DenseMatrix invert(Matrix A)
        {
            int n = A.nRows();
            ArgumentAssertion.assertTrue(n == A.nCols(), "only a square matrix has an inverse");
            double[][] a = new double[n][];
            double[][] inverse = new double[n][];
            for (int i = 0; i < n; ++i)
            {
                a[i] = new double[n];
                inverse[i] = new double[n];
                // inverse starts as I, so every row operation done on a is also recorded on it.
                inverse[i][i] = 1.0;
                for (int j = 0; j < n; ++j)
                {
                    // A.get takes 1-based indices, while the arrays are 0-based.
                    a[i][j] = A.get(i + 1, j + 1);
                }
            }
            for (int k = 0; k < n; ++k)
            {
                // The row with the largest entry in column k becomes the pivot row.
                int pivot = k;
                // Rows above k are already reduced, so only rows k to n - 1 may supply the pivot.
                for (int i = k + 1; i < n; ++i)
                {
                    if (java.lang.Math.abs(a[i][k]) > java.lang.Math.abs(a[pivot][k]))
                    {
                        pivot = i;
                    }
                }
                // The largest absolute value in column k being zero means column k is zero from
                // row k down, so A has no inverse.
                ArgumentAssertion.assertTrue(a[pivot][k] != 0.0, "the matrix is singular");
                // Swapping row references is enough, but the same swap must happen in inverse, or
                // its rows go out of step with a.
                double[] tmp = a[k];
                a[k] = a[pivot];
                a[pivot] = tmp;
                tmp = inverse[k];
                inverse[k] = inverse[pivot];
                inverse[pivot] = tmp;
                // d is read first because a[k][k] becomes 1.0 during the loop.
                double d = a[k][k];
                for (int j = 0; j < n; ++j)
                {
                    a[k][j] /= d;
                    inverse[k][j] /= d;
                }
                // Column k is cleared above the pivot as well as below, so no back substitution is
                // needed.
                for (int i = 0; i < n; ++i)
                {
                    // f is read before the inner loop, because a[i][k] turns to 0 once j reaches
                    // k.
                    double f = a[i][k];
                    if (i != k && f != 0.0)
                    {
                        for (int j = 0; j < n; ++j)
                        {
                            a[i][j] -= f * a[k][j];
                            inverse[i][j] -= f * inverse[k][j];
                        }
                    }
                }
            }
            return new DenseMatrix(inverse);
        }
    }
}
