namespace com.dortalix.jalrelor.stats.distribution.univariate
{
    /// <summary>
    /// A univariate probability distribution. A distribution that lacks one of these throws
    /// UnsupportedOperationException from it.
    /// </summary>
    public interface ProbabilityDistribution
    {
        /// <summary>
        /// P(X &lt;= x).
        /// </summary>
        double cdf(double x);

        /// <summary>
        /// The x with cdf(x) = u.
        /// </summary>
        double quantile(double u);

        double density(double x);

        /// <summary>
        /// The moment generating function, E[exp(tX)].
        /// </summary>
        double moment(double t);

        double mean();

        double median();

        double variance();

        double skew();

        /// <summary>
        /// The excess kurtosis: the fourth standardized moment minus 3, which is 0 for a normal
        /// distribution.
        /// </summary>
        double kurtosis();

        double entropy();
    }
}
