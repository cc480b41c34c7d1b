namespace com.dortalix.jalrelor.analysis.root.univariate
{
    using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;

    /// <summary>
    /// Finds a root of a function of one variable in an interval.
    /// </summary>
    public interface Uniroot
    {
        /// <summary>
        /// A root of f in [lower, upper].
        /// </summary>
        /// <param name="guess">starting points, for the solvers that use them</param>
        /// <exception cref="NoRootFoundException">when no root is found</exception>
        double solve(UnivariateRealFunction f, double lower, double upper, params double[] guess);
    }
}
