namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using MatrixAccessException = com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException;

    /// <summary>
    /// A square matrix whose entries above the diagonal are zero and cannot be set.
    /// </summary>
    public class LowerTriangularMatrix : DenseMatrix
    {
        /// <summary>
        /// The lower triangle (diagonal included) of A; the entries of A above the diagonal are
        /// not read.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when A is not square</exception>
        public LowerTriangularMatrix(Matrix A) : base(A.nRows(), A.nRows())
        {
            ArgumentAssertion.assertTrue(A.nRows() == A.nCols(), "a triangular matrix is square");
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= i; ++j)
                {
                    base.set(i, j, A.get(i, j));
                }
            }
        }

        /// <exception cref="MatrixAccessException">when (i, j) lies above the diagonal</exception>
        public override void set(int i, int j, double value)
        {
            if (j > i)
            {
                throw new MatrixAccessException("the entries above the diagonal of a lower triangular matrix stay zero");
            }
            base.set(i, j, value);
        }

        public override Matrix deepCopy()
        {
            return new LowerTriangularMatrix(this);
        }
    }
}
