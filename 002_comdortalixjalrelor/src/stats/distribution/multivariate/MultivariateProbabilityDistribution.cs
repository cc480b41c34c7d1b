namespace com.dortalix.jalrelor.stats.distribution.multivariate
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A probability distribution of a random vector.
    /// </summary>
    public interface MultivariateProbabilityDistribution
    {
        double density(Vector x);
    }
}
