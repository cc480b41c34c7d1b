namespace com.dortalix.jalrelor.stats.test
{
    using ProbabilityDistribution = com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution;

    /// <summary>
    /// A statistical hypothesis test on some samples: its statistic, the p-value of the statistic
    /// under the null hypothesis, and the two hypotheses in words.
    /// </summary>
    public abstract class HypothesisTest : java.lang.Object
    {
        protected readonly double[][] samples;

        protected HypothesisTest(double[][] samples)
        {
            this.samples = samples;
        }

        public abstract double statistics();

        public abstract double pValue();

        public abstract string getNullHypothesis();

        public abstract string getAlternativeHypothesis();

        /// <summary>
        /// The right-tail probability of x under the distribution, P(X &gt; x).
        /// </summary>
        public static double oneSidedPvalue(ProbabilityDistribution distribution, double x)
        {
            return 1.0 - distribution.cdf(x);
        }
    }
}
