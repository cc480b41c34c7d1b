namespace com.dortalix.jalrelor.number
{
    using Collection = java.util.Collection;
    using Iterator = java.util.Iterator;
    using Number = java.lang.Number;

    /// <summary>
    /// Utility functions on doubles and double arrays.
    /// </summary>
    public sealed class DoubleUtils : java.lang.Object
    {
        /// <summary>
        /// A condition on an entry of an array, given the entry and its 0-based position.
        /// </summary>
        public interface which
        {
            bool isTrue(double x, int index);
        }

        /// <summary>
        /// Tells whether x is zero up to the precision epsilon, i.e., |x| &lt;= epsilon.
        /// </summary>
        public static bool isZero(double x, double epsilon)
        {
            return java.lang.Math.abs(x) <= epsilon;
        }

        /// <summary>
        /// Makes an array of n copies of value.
        /// </summary>
        public static double[] rep(double value, int n)
        {
            double[] result = new double[n];
            java.util.Arrays.fill(result, value);
            return result;
        }

        /// <summary>
        /// Reverses the array in place.
        /// </summary>
        public static void reverse(double[] values)
        {
            for (int i = 0, j = values.Length - 1; i < j; ++i, --j)
            {
                double tmp = values[i];
                values[i] = values[j];
                values[j] = tmp;
            }
        }

        /// <summary>
        /// Makes a reversed copy of the array.
        /// </summary>
        public static double[] reverseCopy(double[] values)
        {
            double[] result = (double[])values.Clone();
            reverse(result);
            return result;
        }

        /// <summary>
        /// Shifts the entries one place to the right in place: the last entry is dropped and the
        /// first keeps its value.
        /// </summary>
        public static void rightShift(double[] values)
        {
            for (int i = values.Length - 1; i > 0; --i)
            {
                values[i] = values[i - 1];
            }
        }

        /// <summary>
        /// The first differences: values[i + 1] - values[i], one fewer than the entries.
        /// </summary>
        public static double[] diff(double[] values)
        {
            int n = java.lang.Math.max(values.Length - 1, 0);
            double[] result = new double[n];
            for (int i = 0; i < n; ++i)
            {
                result[i] = values[i + 1] - values[i];
            }
            return result;
        }

        /// <summary>
        /// Joins the arrays one after the other.
        /// </summary>
        public static double[] concat(params double[][] arrays)
        {
            int length = 0;
            foreach (double[] array in arrays)
            {
                length += array.Length;
            }
            double[] result = new double[length];
            int position = 0;
            foreach (double[] array in arrays)
            {
                global::System.Array.Copy(array, 0, result, position, array.Length);
                position += array.Length;
            }
            return result;
        }

        /// <summary>
        /// n evenly spaced points from from to to, both ends included.
        /// </summary>
        public static double[] seq(double from, double to, int n)
        {
            double[] result = new double[n];
            double step = n > 1 ? (to - from) / (n - 1) : 0.0;
            for (int i = 0; i < n; ++i)
            {
                result[i] = from + i * step;
            }
            if (n > 1)
            {
                result[n - 1] = to;
            }
            return result;
        }

        /// <summary>
        /// The points from, from + increment, from + 2 * increment, ... that do not pass to (up to
        /// rounding).
        /// </summary>
        public static double[] seq(double from, double to, double increment)
        {
            int n = (int)java.lang.Math.floor((to - from) / increment + 1e-9) + 1;
            double[] result = new double[n];
            for (int i = 0; i < n; ++i)
            {
                result[i] = from + i * increment;
            }
            return result;
        }

        /// <summary>
        /// The integers from, from + 1, ..., to.
        /// </summary>
        public static int[] seq(int from, int to)
        {
            int[] result = new int[java.lang.Math.max(to - from + 1, 0)];
            for (int i = 0; i < result.Length; ++i)
            {
                result[i] = from + i;
            }
            return result;
        }

        /// <summary>
        /// The entries for which the condition holds, in their order.
        /// </summary>
        public static int[] select(int[] values, which condition)
        {
            int[] result = new int[values.Length];
            int n = 0;
            for (int i = 0; i < values.Length; ++i)
            {
                if (condition.isTrue(values[i], i))
                {
                    result[n++] = values[i];
                }
            }
            return java.util.Arrays.copyOf(result, n);
        }

        /// <summary>
        /// The entries at the given 0-based positions.
        /// </summary>
        public static double[] subarray(double[] values, int[] indices)
        {
            double[] result = new double[indices.Length];
            for (int i = 0; i < indices.Length; ++i)
            {
                result[i] = values[indices[i]];
            }
            return result;
        }

        /// <summary>
        /// Sorts the array in place in ascending order by Shell's method, and returns the
        /// permutation: the k-th entry is the 1-based position, before sorting, of the k-th
        /// smallest value.
        /// </summary>
        public static int[] shellsort(double[] values)
        {
            int n = values.Length;
            int[] order = seq(1, n);
            int gap = 1;
            while (gap < n / 3)
            {
                gap = 3 * gap + 1;
            }
            for (; gap >= 1; gap /= 3)
            {
                for (int i = gap; i < n; ++i)
                {
                    double value = values[i];
                    int position = order[i];
                    int j = i;
                    for (; j >= gap && values[j - gap] > value; j -= gap)
                    {
                        values[j] = values[j - gap];
                        order[j] = order[j - gap];
                    }
                    values[j] = value;
                    order[j] = position;
                }
            }
            return order;
        }

        /// <summary>
        /// The values of a collection of numbers, in its iteration order.
        /// </summary>
        public static double[] collection2DoubleArray(Collection numbers)
        {
            double[] result = new double[numbers.size()];
            int i = 0;
            for (Iterator it = numbers.iterator(); it.hasNext();)
            {
                result[i++] = ((Number)it.next()).doubleValue();
            }
            return result;
        }

        private DoubleUtils()
        {
        }

        /// <summary>
        /// f applied to each entry, in a new array.
        /// </summary>
        public static double[] @foreach(double[] values, com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction f)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                result[i] = f.evaluate(values[i]);
            }
            return result;
        }
    }
}
