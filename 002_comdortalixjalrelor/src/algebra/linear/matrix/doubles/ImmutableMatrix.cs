namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using MatrixAccessException = com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException;

    /// <summary>
    /// A read-only copy of a matrix: later changes to the original do not show, and set is
    /// refused. The results of its operations are ordinary matrices.
    /// </summary>
    public class ImmutableMatrix : DenseMatrix
    {
        public ImmutableMatrix(Matrix A) : base(A)
        {
        }

        /// <exception cref="MatrixAccessException">always</exception>
        public override void set(int i, int j, double value)
        {
            throw new MatrixAccessException("this matrix is read-only");
        }
    }
}
