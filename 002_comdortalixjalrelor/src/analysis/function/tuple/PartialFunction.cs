namespace com.dortalix.jalrelor.analysis.function.tuple
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;

    /// <summary>
    /// A function known only at some points: the pairs (x[i], y[i]), kept in increasing order of x.
    /// </summary>
    public class PartialFunction : java.lang.Object
    {
        private readonly double[] xs;
        private readonly double[] ys;

        public PartialFunction(double[] x, double[] y)
        {
            ArgumentAssertion.assertTrue(x.Length == y.Length, "x and y must have the same length: %d != %d", java.lang.Integer.valueOf(x.Length), java.lang.Integer.valueOf(y.Length));
            xs = (double[])x.Clone();
            // shellsort sorts xs in place and gives the 1-based places the sorted entries came from
            int[] order = DoubleUtils.shellsort(xs);
            ys = new double[y.Length];
            for (int i = 0; i < order.Length; ++i)
            {
                ys[i] = y[order[i] - 1];
            }
        }

        /// <summary>
        /// The number of points.
        /// </summary>
        public virtual int size()
        {
            return xs.Length;
        }

        /// <summary>
        /// The i-th smallest x, 0-based.
        /// </summary>
        public virtual double x(int i)
        {
            return xs[i];
        }

        /// <summary>
        /// The value at the i-th smallest x, 0-based.
        /// </summary>
        public virtual double y(int i)
        {
            return ys[i];
        }
    }
}
