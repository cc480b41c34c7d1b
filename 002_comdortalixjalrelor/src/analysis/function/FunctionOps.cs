namespace com.dortalix.jalrelor.analysis.function
{
    /// <summary>
    /// Operations on integers used by the functions.
    /// </summary>
    public sealed class FunctionOps : java.lang.Object
    {
        /// <summary>
        /// The number of ways to choose k out of n, n! / (k! (n - k)!); 0 when k &lt; 0 or k &gt; n.
        /// </summary>
        public static long combination(int n, int k)
        {
            if (k < 0 || k > n)
            {
                return 0;
            }
            k = java.lang.Math.min(k, n - k);
            long result = 1;
            for (int i = 1; i <= k; ++i)
            {
                // the product of i consecutive integers divided by i! stays an integer at each step
                result = result * (n - k + i) / i;
            }
            return result;
        }

        private FunctionOps()
        {
        }
    }
}
