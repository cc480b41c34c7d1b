namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Integer = java.lang.Integer;
    using LowerTriangularMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle.LowerTriangularMatrix;

    /// <summary>
    /// The Cholesky decomposition A = L * L' of a symmetric positive definite matrix, L lower
    /// triangular with a positive diagonal. Only the lower triangle of A is read.
    /// </summary>
    public class Chol : java.lang.Object
    {
        private readonly LowerTriangularMatrix lower;

        /// <exception cref="java.lang.IllegalArgumentException">when A is not square or not positive definite</exception>
        public Chol(Matrix A)
        {
            this.lower = factor(A, 0.0, false);
        }

        /// <summary>
        /// Factors A column by column. For a positive definite A every pivot must be positive; for
        /// a semi-definite A a pivot below -epsilon is refused, and one within epsilon of zero
        /// leaves its column of L zero.
        /// </summary>
        internal static LowerTriangularMatrix factor(Matrix A, double epsilon, bool semiDefinite)
        {
            int n = A.nRows();
            ArgumentAssertion.assertTrue(n == A.nCols(), "only a square matrix has a Cholesky decomposition");
            DenseMatrix L = new DenseMatrix(n, n);
            for (int j = 1; j <= n; ++j)
            {
                double d = A.get(j, j);
                for (int k = 1; k < j; ++k)
                {
                    d -= L.get(j, k) * L.get(j, k);
                }
                if (semiDefinite)
                {
                    ArgumentAssertion.assertTrue(d >= -epsilon, "the matrix is not positive semi-definite: pivot %d is %s", Integer.valueOf(j), java.lang.Double.valueOf(d));
                    if (d <= epsilon)
                    {
                        continue;
                    }
                }
                else
                {
                    ArgumentAssertion.assertTrue(d > 0.0, "the matrix is not positive definite: pivot %d is %s", Integer.valueOf(j), java.lang.Double.valueOf(d));
                }
                double ljj = java.lang.Math.sqrt(d);
                L.set(j, j, ljj);
                for (int i = j + 1; i <= n; ++i)
                {
                    double s = A.get(i, j);
                    for (int k = 1; k < j; ++k)
                    {
                        s -= L.get(i, k) * L.get(j, k);
                    }
                    L.set(i, j, s / ljj);
                }
            }
            return new LowerTriangularMatrix(L);
        }

        /// <summary>
        /// The lower triangular factor L.
        /// </summary>
        public virtual LowerTriangularMatrix L()
        {
            return lower;
        }
    }
}
