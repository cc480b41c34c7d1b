namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily
{
    using MultivariateProbabilityDistribution = com.dortalix.jalrelor.stats.distribution.multivariate.MultivariateProbabilityDistribution;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// The member of an ExponentialFamily for one theta: the family's multivariate distribution
    /// seen as a distribution of a scalar x. Only the density is known.
    /// </summary>
    internal sealed class ExponentialFamilyDistribution : java.lang.Object, ProbabilityDistribution
    {
        internal ExponentialFamily owner;
        private readonly MultivariateProbabilityDistribution distribution;

        internal ExponentialFamilyDistribution(ExponentialFamily owner, MultivariateProbabilityDistribution distribution)
        {
            this.owner = owner;
            // Kept by reference, so densities reflect the distribution object as it is when
            // density is called.
            this.distribution = distribution;
        }

        public double density(double x)
        {
            // x is wrapped as a one-entry vector, so the multivariate distribution must accept
            // vectors of length 1. The result is whatever that distribution's density returns for
            // it.
            return distribution.density(new DenseVector(new double[] { x }));
        }

        public double cdf(double x)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double quantile(double u)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double moment(double t)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double mean()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double median()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double variance()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double skew()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double kurtosis()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public double entropy()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }
    }
}
