namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.factorization.triangle.cholesky
{
    using LowerTriangularMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle.LowerTriangularMatrix;

    /// <summary>
    /// The Cholesky decomposition A = L * L' of a symmetric positive semi-definite matrix, which
    /// may be singular: a pivot within epsilon of zero counts as zero, and the column of L below it
    /// is zero. Only the lower triangle of A is read.
    /// </summary>
    public class CholeskyWang2006 : java.lang.Object
    {
        private readonly LowerTriangularMatrix lower;

        /// <param name="epsilon">the precision: a pivot in [-epsilon, epsilon] counts as zero</param>
        /// <exception cref="java.lang.IllegalArgumentException">when A is not square, or has a pivot below -epsilon (A is not positive semi-definite)</exception>
        public CholeskyWang2006(Matrix A, double epsilon)
        {
            this.lower = Chol.factor(A, epsilon, true);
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
