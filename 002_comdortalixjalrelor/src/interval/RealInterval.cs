namespace com.dortalix.jalrelor.interval
{
    using Double = java.lang.Double;

    /// <summary>
    /// A closed interval [begin, end] of real numbers.
    /// </summary>
    public class RealInterval : Interval
    {
        /// <exception cref="java.lang.IllegalArgumentException">when begin is greater than end</exception>
        public RealInterval(double begin, double end) : base(Double.valueOf(begin), Double.valueOf(end))
        {
        }
    }
}
