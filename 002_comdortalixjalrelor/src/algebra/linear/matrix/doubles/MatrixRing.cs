namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
    using Ring = com.dortalix.jalrelor.algebra.structure.Ring;

    /// <summary>
    /// The ring operations of matrices, and the transpose. Each returns a new matrix and leaves
    /// the operands unchanged.
    /// </summary>
    public interface MatrixRing : Ring
    {
        /// <exception cref="java.lang.IllegalArgumentException">when the dimensions differ</exception>
        Matrix add(Matrix that);

        /// <exception cref="java.lang.IllegalArgumentException">when the dimensions differ</exception>
        Matrix minus(Matrix that);

        /// <summary>
        /// The matrix product this * that.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when this has not as many columns as that has rows</exception>
        Matrix multiply(Matrix that);

        Matrix opposite();

        /// <summary>
        /// A zero matrix of the same dimensions.
        /// </summary>
        Matrix ZERO();

        /// <summary>
        /// An identity matrix of the same dimensions: ones on the diagonal, zeros elsewhere.
        /// </summary>
        Matrix ONE();

        /// <summary>
        /// The transpose.
        /// </summary>
        Matrix t();
    }
}
