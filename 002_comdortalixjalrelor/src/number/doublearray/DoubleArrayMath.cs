namespace com.dortalix.jalrelor.number.doublearray
{
    /// <summary>
    /// Math functions on double arrays, applied entry by entry or over all entries.
    /// </summary>
    public sealed class DoubleArrayMath : java.lang.Object
    {
        /// <summary>
        /// The largest entry; NaN if an entry is NaN; -Infinity for an empty array.
        /// </summary>
        public static double max(params double[] values)
        {
            double result = double.NegativeInfinity;
            for (int i = 0; i < values.Length; ++i)
            {
                result = java.lang.Math.max(result, values[i]);
            }
            return result;
        }

        /// <summary>
        /// The smallest entry; NaN if an entry is NaN; Infinity for an empty array.
        /// </summary>
        public static double min(params double[] values)
        {
            double result = double.PositiveInfinity;
            for (int i = 0; i < values.Length; ++i)
            {
                result = java.lang.Math.min(result, values[i]);
            }
            return result;
        }

        public static double sum(double[] values)
        {
            double result = 0.0;
            foreach (double value in values)
            {
                result += value;
            }
            return result;
        }

        public static double[] abs(double[] values)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                result[i] = java.lang.Math.abs(values[i]);
            }
            return result;
        }

        public static double[] log(double[] values)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                result[i] = java.lang.Math.log(values[i]);
            }
            return result;
        }

        /// <summary>
        /// Raises each entry to the power p.
        /// </summary>
        public static double[] pow(double[] values, double p)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                result[i] = java.lang.Math.pow(values[i], p);
            }
            return result;
        }

        /// <summary>
        /// Multiplies each entry by c.
        /// </summary>
        public static double[] scale(double[] values, double c)
        {
            double[] result = new double[values.Length];
            for (int i = 0; i < values.Length; ++i)
            {
                result[i] = values[i] * c;
            }
            return result;
        }

        private DoubleArrayMath()
        {
        }
    }
}
