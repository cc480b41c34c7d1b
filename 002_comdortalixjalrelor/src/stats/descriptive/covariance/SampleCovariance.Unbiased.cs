namespace com.dortalix.jalrelor.stats.descriptive.covariance
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

    public partial class SampleCovariance
    {
        /// <summary>
        /// The covariance matrix of the columns of A, each row an observation; divided by
        /// nRows - 1 when unbiased, else by nRows.
        /// </summary>
        public SampleCovariance(Matrix A, bool unbiased) : base(covariance(A, unbiased))
        {
        }
    }
}
