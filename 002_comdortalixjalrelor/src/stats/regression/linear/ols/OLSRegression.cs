namespace com.dortalix.jalrelor.stats.regression.linear.ols
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using Inverse = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.Inverse;

    /// <summary>
    /// Ordinary least squares: the beta that minimizes |y - A beta|^2, from the normal equations
    /// A'A beta = A'y.
    /// </summary>
    public class OLSRegression : java.lang.Object
    {
        private readonly LMBeta betaHat;

        /// <exception cref="java.lang.IllegalArgumentException">when the columns of the design
        /// matrix are linearly dependent</exception>
        public OLSRegression(LMProblem problem)
        {
            Matrix A = problem.A();
            Matrix At = A.t();
            this.betaHat = new LMBeta(new Inverse(At.multiply(A)).multiply(At.multiply(problem.y())));
        }

        public virtual LMBeta beta()
        {
            return betaHat;
        }
    }
}
