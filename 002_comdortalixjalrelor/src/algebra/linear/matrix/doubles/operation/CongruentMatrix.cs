namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;

    /// <summary>
    /// The matrix B transformed by congruence with A: A' * B * A.
    /// </summary>
    public class CongruentMatrix : DenseMatrix
    {
        /// <exception cref="java.lang.IllegalArgumentException">when the dimensions do not fit</exception>
        public CongruentMatrix(Matrix A, Matrix B) : base(A.t().multiply(B).multiply(A))
        {
        }
    }
}
