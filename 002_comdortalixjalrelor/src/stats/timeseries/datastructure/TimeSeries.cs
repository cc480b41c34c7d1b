namespace com.dortalix.jalrelor.stats.timeseries.datastructure
{
    /// <summary>
    /// A series of values indexed by time; the iterator walks its entries in time order.
    /// </summary>
    public interface TimeSeries : java.lang.Iterable
    {
        /// <returns> the number of entries </returns>
        int size();

        /// <summary>
        /// One entry of a time series: a time and the value at that time.
        /// </summary>
        public interface Entry
        {
            object getTime();

            object getValue();
        }
    }
}
