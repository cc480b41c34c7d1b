namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
    /// <summary>
    /// A square matrix whose entries off the diagonal are zero and cannot be set.
    /// </summary>
    public partial class DiagonalMatrix
    {
        /// <summary>
        /// The n x n matrix with a copy of the given n diagonal entries.
        /// </summary>
        public DiagonalMatrix(double[] diagonal) : this(new DiagonalData(null, (double[])diagonal.Clone(), null), diagonal.Length, diagonal.Length)
        {
        }

        /// <summary>
        /// The n x n zero matrix.
        /// </summary>
        public DiagonalMatrix(int n) : this(new double[n])
        {
        }

        /// <summary>
        /// A copy of that matrix.
        /// </summary>
        public DiagonalMatrix(DiagonalMatrix that) : this(that.storage.deepCopy(), that.rowCount, that.columnCount)
        {
        }
    }
}
