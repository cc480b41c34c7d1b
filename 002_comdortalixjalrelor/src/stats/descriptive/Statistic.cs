namespace com.dortalix.jalrelor.stats.descriptive
{
    /// <summary>
    /// A statistic of a sample that takes its data in batches: each addData call adds
    /// observations, and value() is the statistic of all the data so far.
    /// </summary>
    public interface Statistic
    {
        double value();

        void addData(params double[] data);

        /// <summary>
        /// The number of observations so far.
        /// </summary>
        long N();
    }
}
