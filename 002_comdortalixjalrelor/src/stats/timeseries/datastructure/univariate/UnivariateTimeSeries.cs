namespace com.dortalix.jalrelor.stats.timeseries.datastructure.univariate
{
    /// <summary>
    /// A time series of real values; its iterator gives UnivariateTimeSeries.Entry objects in
    /// time order.
    /// </summary>
    public interface UnivariateTimeSeries : TimeSeries
    {
        /// <summary>
        /// An entry of a univariate time series: a time (a boxed double or another comparable
        /// time) and a real value.
        /// </summary>
        public new class Entry : java.lang.Object, TimeSeries.Entry
        {
            private readonly object time;
            private readonly double value;

            public Entry(object time, double value)
            {
                this.time = time;
                this.value = value;
            }

            public virtual object getTime()
            {
                return time;
            }

            public virtual java.lang.Double getValue()
            {
                return java.lang.Double.valueOf(value);
            }

            object TimeSeries.Entry.getValue()
            {
                return getValue();
            }
        }
    }
}
