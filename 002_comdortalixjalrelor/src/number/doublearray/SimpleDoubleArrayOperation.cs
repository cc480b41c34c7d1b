namespace com.dortalix.jalrelor.number.doublearray
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Integer = java.lang.Integer;

    /// <summary>
    /// Entry-by-entry arithmetic on double arrays, computed in a plain loop.
    /// </summary>
    public class SimpleDoubleArrayOperation : java.lang.Object, DoubleArrayOperation
    {
        /// <summary>
        /// Example: {1, 2} and {3, 4} give {4, 6}.
        /// </summary>
        public virtual double[] add(double[] a, double[] b)
        {
            checkSameLength(a, b);
            // Always a new array; a and b are left unchanged. Empty inputs give an empty result.
            double[] result = new double[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                result[i] = a[i] + b[i];
            }
            return result;
        }

        public virtual double[] minus(double[] a, double[] b)
        {
            checkSameLength(a, b);
            double[] result = new double[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                result[i] = a[i] - b[i];
            }
            return result;
        }

        public virtual double[] multiply(double[] a, double[] b)
        {
            checkSameLength(a, b);
            double[] result = new double[a.Length];
            for (int i = 0; i < a.Length; ++i)
            {
                result[i] = a[i] * b[i];
            }
            return result;
        }

        /// <summary>
        /// Runs before allocation, so mismatched lengths fail before any result exists. A null
        /// array fails already on reading Length.
        /// </summary>
        private static void checkSameLength(double[] a, double[] b)
        {
            ArgumentAssertion.assertTrue(a.Length == b.Length, "the arrays have different lengths: %d and %d", Integer.valueOf(a.Length), Integer.valueOf(b.Length));
        }
    }
}
