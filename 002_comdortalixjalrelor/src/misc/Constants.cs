namespace com.dortalix.jalrelor.misc
{
    /// <summary>
    /// Numerical constants shared by the library.
    /// </summary>
    public sealed class Constants : java.lang.Object
    {
        /// <summary>
        /// the machine epsilon of a double: the distance from 1 to the next larger double
        /// </summary>
        public const double EPS = 2.220446049250313E-16;

        /// <summary>
        /// the smallest positive normal double
        /// </summary>
        public const double VERY_SMALL_MACHINE_EPS = 2.2250738585072014E-308;

        /// <summary>
        /// the default convergence tolerance of iterative algorithms
        /// </summary>
        public const double Tolerance = 1e-8;

        /// <summary>
        /// a small positive number kept away from a boundary, e.g., an open interval (EPSILON, 1 - EPSILON)
        /// </summary>
        public const double EPSILON = 1e-15;

        /// <summary>
        /// the default scale (number of decimal places) of BigDecimal computations
        /// </summary>
        public const int BIG_DECIMAL_SCALE = 32;

        /// <summary>
        /// the precision used as the tolerance unit of numerical comparisons: the machine epsilon
        /// </summary>
        public const double PRECISION = EPS;

        /// <summary>
        /// sqrt(2 * pi)
        /// </summary>
        public const double SQRT_2PI = 2.5066282746310002;

        private Constants()
        {
        }
    }
}
