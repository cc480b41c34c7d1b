namespace com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// A GARCH(p, q) model of the conditional variance:
    /// sigma2_t = omega + sum_i alpha_i e2_{t-i} + sum_j beta_j sigma2_{t-j},
    /// with q ARCH coefficients alpha and p GARCH coefficients beta. The rules: omega &gt; 0, every
    /// alpha_i and beta_j &gt;= 0, and sum alpha + sum beta &lt; 1, so that the variance stays
    /// positive and the process is stationary.
    /// </summary>
    public class GARCHModel : java.lang.Object
    {
        private readonly double omega;
        private readonly double[] alpha;
        private readonly double[] beta;

        /// <summary>
        /// The static initialiser callers call before first use; it has nothing to set up.
        /// </summary>
        public static void clinit()
        {
        }

        /// <param name="omega"> the constant </param>
        /// <param name="alpha"> the ARCH coefficients, of lags 1 to q </param>
        /// <param name="beta"> the GARCH coefficients, of lags 1 to p </param>
        /// <exception cref="java.lang.IllegalArgumentException"> when the parameters break a rule </exception>
        public GARCHModel(double omega, double[] alpha, double[] beta)
        {
            ArgumentAssertion.assertTrue(omega > 0.0, "omega must be positive");
            double sum = 0.0;
            foreach (double a in alpha)
            {
                ArgumentAssertion.assertTrue(a >= 0.0, "the ARCH coefficients must be non-negative");
                sum += a;
            }
            foreach (double b in beta)
            {
                ArgumentAssertion.assertTrue(b >= 0.0, "the GARCH coefficients must be non-negative");
                sum += b;
            }
            ArgumentAssertion.assertTrue(sum < 1.0, "the sum of the ARCH and GARCH coefficients must be less than 1");
            this.omega = omega;
            this.alpha = (double[])alpha.Clone();
            this.beta = (double[])beta.Clone();
        }

        /// <summary>
        /// The conditional variance given the lagged squared innovations and variances, the most
        /// recent lag first.
        /// </summary>
        /// <param name="e2"> e2_{t-1}, ..., e2_{t-q} </param>
        /// <param name="sigma2"> sigma2_{t-1}, ..., sigma2_{t-p} </param>
        /// <returns> sigma2_t </returns>
        public virtual double sigma2(double[] e2, double[] sigma2)
        {
            double result = omega;
            for (int i = 0; i < alpha.Length; ++i)
            {
                result += alpha[i] * e2[i];
            }
            for (int j = 0; j < beta.Length; ++j)
            {
                result += beta[j] * sigma2[j];
            }
            return result;
        }
    }
}
