namespace com.dortalix.jalrelor.stats.distribution.univariate
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;
    using BrentRoot = com.dortalix.jalrelor.analysis.root.univariate.BrentRoot;
    using Constants = com.dortalix.jalrelor.misc.Constants;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// The normal distribution N(mu, sigma^2).
    /// </summary>
    public class NormalDistribution : java.lang.Object, ProbabilityDistribution
    {
        private readonly double mu;
        private readonly double sigma;

        /// <summary>
        /// The standard normal distribution, N(0, 1).
        /// </summary>
        public NormalDistribution() : this(0.0, 1.0)
        {
        }

        public NormalDistribution(double mu, double sigma)
        {
            // sigma must be positive, which keeps the later divisions by sigma finite. mu is not
            // checked.
            ArgumentAssertion.assertPositive(java.lang.Double.valueOf(sigma), "sigma");
            this.mu = mu;
            this.sigma = sigma;
        }

        public virtual double cdf(double x)
        {
            return standardCdf((x - mu) / sigma);
        }

        /// <summary>
        /// The standard normal cdf. For |z| &lt; 3 the series 1/2 + phi(z) (z + z^3/3 + z^5/(3*5)
        /// + ...); beyond, the upper tail phi(z) / (z + 1/(z + 2/(z + 3/(z + ...)))), which keeps
        /// its relative precision where the cdf is close to 0 or 1.
        /// </summary>
        private static double standardCdf(double z)
        {
            // The standard density at z, used by both branches.
            double phi = java.lang.Math.exp(-z * z / 2.0) / Constants.SQRT_2PI;
            if (java.lang.Math.abs(z) < 3.0)
            {
                double sum = z;
                double term = z;
                // Stops once a term adds nothing at double precision. For z = 0 the loop never
                // runs, and the result is exactly 0.5.
                for (int n = 1; java.lang.Math.abs(term) > 1e-17 * java.lang.Math.abs(sum); ++n)
                {
                    // Each term is the previous one times z^2 / (2n + 1): z, z^3/3, z^5/15. The
                    // ratio falls below 1 once 2n + 1 exceeds 9, so the loop ends.
                    term *= z * z / (2 * n + 1);
                    sum += term;
                }
                return 0.5 + phi * sum;
            }
            double a = java.lang.Math.abs(z);
            double fraction = a;
            // Evaluated from the bottom, starting at k = 100, so the fraction is cut off after 100
            // levels.
            for (int k = 100; k >= 1; --k)
            {
                fraction = a + k / fraction;
            }
            double tail = phi / fraction;
            // tail is the upper tail beyond |z|. By symmetry it is the cdf itself for negative z,
            // and one minus it for positive z.
            return z > 0.0 ? 1.0 - tail : tail;
        }

        public virtual double quantile(double u)
        {
            ArgumentAssertion.assertRange(java.lang.Double.valueOf(u), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "u");
            // The infinite ends are returned directly, with no root search.
            if (u == 0.0)
            {
                return double.NegativeInfinity;
            }
            if (u == 1.0)
            {
                return double.PositiveInfinity;
            }
            // the standard cdf is 0 at -40 and 1 at 40 in double precision
            double z = new BrentRoot(Constants.EPS, 1000).solve(new Difference(u), -40.0, 40.0);
            // The root is a standard quantile, so it is scaled by sigma and shifted by mu.
            return mu + sigma * z;
        }

        public virtual double density(double x)
        {
            double z = (x - mu) / sigma;
            return java.lang.Math.exp(-z * z / 2.0) / (Constants.SQRT_2PI * sigma);
        }

        /// <summary>
        /// The moment generating function E[exp(tX)]. It overflows to infinity for large |t|.
        /// </summary>
        public virtual double moment(double t)
        {
            return java.lang.Math.exp(mu * t + sigma * sigma * t * t / 2.0);
        }

        public virtual double mean()
        {
            return mu;
        }

        public virtual double median()
        {
            return mu;
        }

        public virtual double variance()
        {
            return sigma * sigma;
        }

        public virtual double skew()
        {
            return 0.0;
        }

        public virtual double kurtosis()
        {
            // 0 is the excess kurtosis of the normal; its plain kurtosis is 3.
            return 0.0;
        }

        public virtual double entropy()
        {
            // Differential entropy in nats: ln(sigma sqrt(2 pi e)) = ln(sigma sqrt(2 pi)) + 1/2.
            return java.lang.Math.log(Constants.SQRT_2PI * sigma) + 0.5;
        }

        /// <summary>
        /// The standard normal cdf minus u, as a function of z.
        /// </summary>
        private sealed class Difference : AbstractUnivariateRealFunction
        {
            private readonly double u;

            internal Difference(double u)
            {
                this.u = u;
            }

            public override double evaluate(double z)
            {
                // Increasing in z, so there is one root: the standard quantile of u.
                return standardCdf(z) - u;
            }
        }
    }
}
