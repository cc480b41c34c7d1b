namespace com.dortalix.jalrelor.analysis.function.special.beta
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Constants = com.dortalix.jalrelor.misc.Constants;

    /// <summary>
    /// The regularized incomplete beta function I_x(p, q) = B(x; p, q) / B(p, q), 0 &lt;= x &lt;= 1,
    /// the distribution function of a Beta(p, q) variable.
    /// </summary>
    public class BetaRegularized : AbstractUnivariateRealFunction
    {
        private readonly double p;
        private readonly double q;
        private readonly double logBeta;

        public BetaRegularized(double p, double q)
        {
            ArgumentAssertion.assertPositive(java.lang.Double.valueOf(p), "p");
            ArgumentAssertion.assertPositive(java.lang.Double.valueOf(q), "q");
            this.p = p;
            this.q = q;
            this.logBeta = new LogBeta().evaluate(p, q);
        }

        public override double evaluate(double x)
        {
            ArgumentAssertion.assertRange(java.lang.Double.valueOf(x), java.lang.Double.valueOf(0.0), java.lang.Double.valueOf(1.0), "x");
            if (x == 0.0 || x == 1.0)
            {
                return x;
            }
            // x^p (1 - x)^q / B(p, q)
            double front = java.lang.Math.exp(p * java.lang.Math.log(x) + q * java.lang.Math.log(1.0 - x) - logBeta);
            // the continued fraction converges fast for x below the mean-like point (p + 1) / (p + q + 2);
            // above it, I_x(p, q) = 1 - I_(1 - x)(q, p)
            if (x < (p + 1.0) / (p + q + 2.0))
            {
                return front * continuedFraction(x, p, q) / p;
            }
            return 1.0 - front * continuedFraction(1.0 - x, q, p) / q;
        }

        /// <summary>
        /// The continued fraction 1 / (1 + d1 / (1 + d2 / (1 + ...))) of I_x(a, b), where
        /// d(2m + 1) = -(a + m)(a + b + m) x / ((a + 2m)(a + 2m + 1)) and
        /// d(2m) = m (b - m) x / ((a + 2m - 1)(a + 2m)), evaluated by Lentz's method.
        /// </summary>
        private static double continuedFraction(double x, double a, double b)
        {
            double tiny = 1e-300;
            double c = 1.0;
            double d = 1.0 - (a + b) * x / (a + 1.0);
            if (java.lang.Math.abs(d) < tiny)
            {
                d = tiny;
            }
            d = 1.0 / d;
            double h = d;
            for (int m = 1; m <= 10000; ++m)
            {
                int m2 = 2 * m;
                double coefficient = m * (b - m) * x / ((a + m2 - 1.0) * (a + m2));
                d = 1.0 + coefficient * d;
                d = java.lang.Math.abs(d) < tiny ? 1.0 / tiny : 1.0 / d;
                c = 1.0 + coefficient / c;
                if (java.lang.Math.abs(c) < tiny)
                {
                    c = tiny;
                }
                h *= d * c;

                coefficient = -(a + m) * (a + b + m) * x / ((a + m2) * (a + m2 + 1.0));
                d = 1.0 + coefficient * d;
                d = java.lang.Math.abs(d) < tiny ? 1.0 / tiny : 1.0 / d;
                c = 1.0 + coefficient / c;
                if (java.lang.Math.abs(c) < tiny)
                {
                    c = tiny;
                }
                double delta = d * c;
                h *= delta;
                if (java.lang.Math.abs(delta - 1.0) <= Constants.EPS)
                {
                    break;
                }
            }
            return h;
        }
    }
}
