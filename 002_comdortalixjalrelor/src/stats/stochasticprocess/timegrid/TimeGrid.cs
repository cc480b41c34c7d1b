namespace com.dortalix.jalrelor.stats.stochasticprocess.timegrid
{
    /// <summary>
    /// The times at which a stochastic process is sampled, walked in increasing order by the
    /// iterator; each time is a boxed double.
    /// </summary>
    public interface TimeGrid : java.lang.Iterable
    {
        /// <returns> the size of the grid </returns>
        int size();
    }
}
