namespace com.dortalix.jalrelor.stats.evt.evd.univariate
{
    /// <summary>
    /// A univariate extreme value distribution.
    /// </summary>
    public interface UnivariateEVD
    {
    }
}
