namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// Utility functions on matrices.
    /// </summary>
    public sealed class MatrixUtils : java.lang.Object
    {
        /// <summary>
        /// Copies the entries of a matrix into an array, row by row.
        /// </summary>
        public static double[] to1DArray(MatrixTable A)
        {
            int nRows = A.nRows();
            int nCols = A.nCols();
            double[] result = new double[nRows * nCols];
            for (int i = 1; i <= nRows; ++i)
            {
                for (int j = 1; j <= nCols; ++j)
                {
                    result[(i - 1) * nCols + (j - 1)] = A.get(i, j);
                }
            }
            return result;
        }

        /// <summary>
        /// The columns of A, column j at position j - 1.
        /// </summary>
        public static Vector[] toColumns(Matrix A)
        {
            Vector[] columns = new Vector[A.nCols()];
            for (int j = 1; j <= A.nCols(); ++j)
            {
                columns[j - 1] = A.getColumn(j);
            }
            return columns;
        }

        /// <summary>
        /// A copy of A with the mean of each column subtracted from that column, so every column
        /// of the result has mean zero.
        /// </summary>
        public static Matrix deColumnMean(Matrix A)
        {
            DenseMatrix result = new DenseMatrix(A.nRows(), A.nCols());
            for (int j = 1; j <= A.nCols(); ++j)
            {
                double mean = 0.0;
                for (int i = 1; i <= A.nRows(); ++i)
                {
                    mean += A.get(i, j);
                }
                mean /= A.nRows();
                for (int i = 1; i <= A.nRows(); ++i)
                {
                    result.set(i, j, A.get(i, j) - mean);
                }
            }
            return result;
        }

        /// <summary>
        /// The dimensions, then one row per line, e.g., "2x2\n[1.0, 2.0]\n[3.0, 4.0]".
        /// </summary>
        public static string toString(MatrixTable A)
        {
            java.lang.StringBuilder text = new java.lang.StringBuilder();
            text.append(A.nRows()).append("x").append(A.nCols());
            for (int i = 1; i <= A.nRows(); ++i)
            {
                text.append("\n[");
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    text.append(j > 1 ? ", " : "").append(A.get(i, j));
                }
                text.append("]");
            }
            return text.toString();
        }

        private MatrixUtils()
        {
        }
    }
}
