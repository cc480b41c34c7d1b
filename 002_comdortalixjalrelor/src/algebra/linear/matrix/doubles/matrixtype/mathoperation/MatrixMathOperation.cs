namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.mathoperation
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The arithmetic of matrices, computed from their entries; each result is a new matrix.
    /// </summary>
    public interface MatrixMathOperation
    {
        /// <exception cref="java.lang.IllegalArgumentException">when the dimensions differ</exception>
        Matrix add(MatrixAccess A, MatrixAccess B);

        /// <exception cref="java.lang.IllegalArgumentException">when the dimensions differ</exception>
        Matrix minus(MatrixAccess A, MatrixAccess B);

        /// <summary>
        /// The matrix product A * B.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when A has not as many columns as B has rows</exception>
        Matrix multiply(MatrixAccess A, MatrixAccess B);

        /// <summary>
        /// The product A * v.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when A has not as many columns as v has entries</exception>
        Vector multiply(MatrixAccess A, Vector v);
    }
}
