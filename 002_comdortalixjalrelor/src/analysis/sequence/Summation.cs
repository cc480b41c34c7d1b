namespace com.dortalix.jalrelor.analysis.sequence
{
    /// <summary>
    /// Sums the terms of a series, t(from) + t(from + 1) + ..., until a term becomes negligible.
    /// </summary>
    public class Summation : java.lang.Object
    {
        /// <summary>
        /// The k-th term of a series.
        /// </summary>
        public interface Term
        {
            double evaluate(double k);
        }

        private readonly Term term;
        private readonly double threshold;

        /// <param name="term">the terms of the series</param>
        /// <param name="threshold">the sum stops at the first term whose size is at most threshold
        /// times the size of the sum so far</param>
        public Summation(Term term, double threshold)
        {
            this.term = term;
            this.threshold = threshold;
        }

        /// <summary>
        /// The sum of the terms from k = from on, up to the first negligible term (included).
        /// </summary>
        public virtual double sumToInfinity(int from)
        {
            double sum = 0.0;
            for (long k = from; ; ++k)
            {
                double t = term.evaluate((double)k);
                sum += t;
                if (java.lang.Math.abs(t) <= threshold * java.lang.Math.abs(sum))
                {
                    return sum;
                }
            }
        }
    }
}
