namespace com.dortalix.jalrelor.stats.regression
{
    using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;

    /// <summary>
    /// The weighted residual sum of squares of a fitted function f: sum of w_i (y_i - f(x_i))^2.
    /// </summary>
    public class WeightedRSS : java.lang.Object
    {
        private readonly UnivariateRealFunction f;

        public WeightedRSS(UnivariateRealFunction f)
        {
            this.f = f;
        }

        /// <param name="x">the points</param>
        /// <param name="y">the observations at the points</param>
        /// <param name="weights">a weight for each point</param>
        public virtual double value(double[] x, double[] y, double[] weights)
        {
            double rss = 0.0;
            for (int i = 0; i < x.Length; ++i)
            {
                double residual = y[i] - f.evaluate(x[i]);
                rss += weights[i] * residual * residual;
            }
            return rss;
        }
    }
}
