namespace com.dortalix.jalrelor.stats.regression.linear.lasso
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The LASSO: the beta that minimizes |y - X beta|^2 / 2 + t |beta|_1, for observations y, one
    /// per row of the regressors X, and no intercept. Its solution is the beta whose residual
    /// r = y - X beta has its correlations with the columns of X constrained to |X'r| &lt;= t,
    /// equal to t sign(beta_j) where beta_j is not 0. With t = 0 it is ordinary least squares.
    /// </summary>
    public class ConstrainedLASSOProblem : java.lang.Object
    {
        private readonly Vector response;
        private readonly Matrix regressors;
        private readonly double bound;

        /// <param name="y"> the observations </param>
        /// <param name="X"> the regressors </param>
        /// <param name="t"> the penalty, the bound on the correlations of the residual, t &gt;= 0 </param>
        public ConstrainedLASSOProblem(Vector y, Matrix X, double t)
        {
            this.response = y;
            this.regressors = X;
            this.bound = t;
        }

        public virtual Vector y()
        {
            return response;
        }

        public virtual Matrix X()
        {
            return regressors;
        }

        public virtual double t()
        {
            return bound;
        }
    }
}
