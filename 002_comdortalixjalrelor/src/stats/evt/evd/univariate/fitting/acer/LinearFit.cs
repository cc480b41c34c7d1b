namespace com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer
{
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using LMProblem = com.dortalix.jalrelor.stats.regression.linear.LMProblem;
    using OLSRegression = com.dortalix.jalrelor.stats.regression.linear.ols.OLSRegression;

    /// <summary>
    /// Fits the ACER model with c = 1 and b at the mean of the peaks: ln epsilon(eta) =
    /// ln q - a (eta - b) is then a line in eta, fitted by ordinary least squares.
    /// </summary>
    public class LinearFit : java.lang.Object
    {
        /// <param name="eta">the barrier levels</param>
        /// <param name="epsilon">the (positive) ACER estimates at the levels</param>
        /// <param name="peakMean">the mean of the peaks, taken as b</param>
        /// <returns>the parameters q, b, a, c</returns>
        public virtual ACERFunction.ACERParameter fit(double[] eta, double[] epsilon, double peakMean)
        {
            int n = eta.Length;
            DenseMatrix X = new DenseMatrix(n, 1);
            double[] logEpsilon = new double[n];
            for (int i = 0; i < n; ++i)
            {
                X.set(i + 1, 1, eta[i] - peakMean);
                logEpsilon[i] = java.lang.Math.log(epsilon[i]);
            }
            // the slope is -a, the intercept ln q
            Vector beta = new OLSRegression(new LMProblem(new DenseVector(logEpsilon), X)).beta().betaHat();
            return new ACERFunction.ACERParameter(new double[] {java.lang.Math.exp(beta.get(2)), peakMean, -beta.get(1), 1.0});
        }
    }
}
