namespace com.dortalix.jalrelor.stats.covarianceselection
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using ImmutableMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.ImmutableMatrix;

    /// <summary>
    /// Covariance selection: from a sample covariance matrix S, estimate a covariance matrix W
    /// whose inverse is sparse, by maximizing log det W^-1 - tr(S W^-1) - t |W^-1|_1. The penalty
    /// t &gt;= 0 bounds how far each off-diagonal entry of W may stay from S: |W_ij - S_ij| &lt;= t.
    /// </summary>
    public class CovarianceSelectionProblem : java.lang.Object
    {
        private readonly ImmutableMatrix sampleCovariance;
        private readonly double penalty;

        /// <param name="S"> the sample covariance matrix </param>
        /// <param name="t"> the penalty </param>
        public CovarianceSelectionProblem(Matrix S, double t)
        {
            this.sampleCovariance = new ImmutableMatrix(S);
            this.penalty = t;
        }

        public virtual ImmutableMatrix S()
        {
            return sampleCovariance;
        }

        public virtual double t()
        {
            return penalty;
        }
    }
}
