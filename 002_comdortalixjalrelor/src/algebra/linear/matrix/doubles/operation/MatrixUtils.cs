namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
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

        private MatrixUtils()
        {
        }
    }
}
