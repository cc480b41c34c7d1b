namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    /// <summary>
    /// Measures of a matrix.
    /// </summary>
    public sealed class MatrixMeasure : java.lang.Object
    {
        /// <summary>
        /// The Frobenius norm: the square root of the sum of the squared entries.
        /// </summary>
        public static double Frobenius(MatrixTable A)
        {
            double sum = 0.0;
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    double a = A.get(i, j);
                    sum += a * a;
                }
            }
            return java.lang.Math.sqrt(sum);
        }

        /// <summary>
        /// The trace: the sum of the diagonal entries.
        /// </summary>
        public static double tr(MatrixTable A)
        {
            double sum = 0.0;
            for (int i = 1; i <= java.lang.Math.min(A.nRows(), A.nCols()); ++i)
            {
                sum += A.get(i, i);
            }
            return sum;
        }

        private MatrixMeasure()
        {
        }
    }
}
