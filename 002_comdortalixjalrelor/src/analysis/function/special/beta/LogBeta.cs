namespace com.dortalix.jalrelor.analysis.function.special.beta
{
    using BivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.BivariateRealFunction;

    /// <summary>
    /// The log of the beta function, log B(x, y) = log Gamma(x) + log Gamma(y) - log Gamma(x + y),
    /// for x, y &gt; 0.
    /// </summary>
    public class LogBeta : BivariateRealFunction
    {
        /// <summary>
        /// The coefficients of Lanczos' series for Gamma with g = 7 and 9 terms; they give about
        /// 15 significant digits.
        /// </summary>
        private static readonly double[] lanczos = new double[]
        {
            0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313,
            -176.61502916214059, 12.507343278686905, -0.13857109526572012, 9.9843695780195716e-6,
            1.5056327351493116e-7
        };

        public override double evaluate(double x, double y)
        {
            return logGamma(x) + logGamma(y) - logGamma(x + y);
        }

        /// <summary>
        /// log |Gamma(x)| by Lanczos' approximation; below 1/2 by the reflection formula
        /// Gamma(x) Gamma(1 - x) = pi / sin(pi x).
        /// </summary>
        private static double logGamma(double x)
        {
            if (x < 0.5)
            {
                return java.lang.Math.log(java.lang.Math.PI / java.lang.Math.abs(java.lang.Math.sin(java.lang.Math.PI * x))) - logGamma(1.0 - x);
            }
            x -= 1.0;
            double sum = lanczos[0];
            for (int i = 1; i < lanczos.Length; ++i)
            {
                sum += lanczos[i] / (x + i);
            }
            double t = x + 7.5;
            return 0.5 * java.lang.Math.log(2.0 * java.lang.Math.PI) + (x + 0.5) * java.lang.Math.log(t) - t + java.lang.Math.log(sum);
        }
    }
}
