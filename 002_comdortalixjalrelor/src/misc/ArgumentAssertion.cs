namespace com.dortalix.jalrelor.misc
{
    using IllegalArgumentException = java.lang.IllegalArgumentException;
    using Number = java.lang.Number;
    using String = java.lang.String;

    /// <summary>
    /// Checks the arguments of a call; a check that fails throws IllegalArgumentException with a
    /// message that names the argument.
    /// </summary>
    public sealed class ArgumentAssertion : java.lang.Object
    {
        /// <summary>
        /// The message is a format string filled with the given arguments.
        /// </summary>
        public static void assertTrue(bool condition, string message, params object[] args)
        {
            if (!condition)
            {
                throw new IllegalArgumentException(args == null || args.Length == 0 ? message : String.format(message, args));
            }
        }

        public static void assertFalse(bool condition, string message, params object[] args)
        {
            assertTrue(!condition, message, args);
        }

        public static void assertPositive(Number value, string name)
        {
            assertTrue(value.doubleValue() > 0, "%s = %s must be positive", name, value);
        }

        public static void assertNonNegative(Number value, string name)
        {
            assertTrue(value.doubleValue() >= 0, "%s = %s must be non-negative", name, value);
        }

        public static void assertGreaterThan(Number value, Number bound, string name)
        {
            assertTrue(value.doubleValue() > bound.doubleValue(), "%s = %s must be greater than %s", name, value, bound);
        }

        public static void assertNotLessThan(Number value, Number bound, string name)
        {
            assertTrue(value.doubleValue() >= bound.doubleValue(), "%s = %s must not be less than %s", name, value, bound);
        }

        /// <summary>
        /// Checks that value lies in the closed range [lower, upper].
        /// </summary>
        public static void assertRange(Number value, Number lower, Number upper, string name)
        {
            double v = value.doubleValue();
            assertTrue(v >= lower.doubleValue() && v <= upper.doubleValue(), "%s = %s must be in [%s, %s]", name, value, lower, upper);
        }

        /// <summary>
        /// Checks that value lies in the open range (lower, upper).
        /// </summary>
        public static void assertRangeOpen(Number value, Number lower, Number upper, string name)
        {
            double v = value.doubleValue();
            assertTrue(v > lower.doubleValue() && v < upper.doubleValue(), "%s = %s must be in (%s, %s)", name, value, lower, upper);
        }

        private ArgumentAssertion()
        {
        }
    }
}
