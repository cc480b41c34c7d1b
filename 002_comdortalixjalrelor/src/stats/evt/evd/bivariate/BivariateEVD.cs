namespace com.dortalix.jalrelor.stats.evt.evd.bivariate
{
    /// <summary>
    /// A bivariate extreme value distribution.
    /// </summary>
    public interface BivariateEVD
    {
        /// <summary>
        /// The conditional copula: P(U1 &lt;= x1 | U2 = x2) for the uniform margins U1, U2.
        /// </summary>
        /// <param name="x1">a value in (0, 1)</param>
        /// <param name="x2">a value in (0, 1)</param>
        double conditionalCopula(double x1, double x2);
    }
}
