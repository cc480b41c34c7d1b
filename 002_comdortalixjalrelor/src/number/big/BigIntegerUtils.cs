namespace com.dortalix.jalrelor.number.big
{
    using BigInteger = java.math.BigInteger;

    /// <summary>
    /// Exact integer arithmetic beyond the range of long.
    /// </summary>
    public sealed class BigIntegerUtils : java.lang.Object
    {
        /// <summary>
        /// The binomial coefficient n choose k, exactly, for 0 &lt;= k &lt;= n.
        /// </summary>
        public static BigInteger combination(int n, int k)
        {
            BigInteger result = BigInteger.ONE;
            // after step i the product is (n - k + i) choose i, so each division is exact
            for (int i = 1; i <= k; ++i)
            {
                result = result.multiply(BigInteger.valueOf(n - k + i)).divide(BigInteger.valueOf(i));
            }
            return result;
        }

        private BigIntegerUtils()
        {
        }
    }
}
