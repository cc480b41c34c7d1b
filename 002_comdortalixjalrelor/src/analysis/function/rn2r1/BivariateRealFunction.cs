namespace com.dortalix.jalrelor.analysis.function.rn2r1
{
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A real function of two variables, f(x1, x2).
    /// </summary>
    public abstract class BivariateRealFunction : AbstractRealScalarFunction
    {
        protected BivariateRealFunction() : base(2)
        {
        }

        public abstract double evaluate(double x1, double x2);

        /// <summary>
        /// Takes a Vector of size 2 and gives f(x[1], x[2]) as a java.lang.Double.
        /// </summary>
        public override object evaluate(object x)
        {
            Vector v = (Vector)x;
            return java.lang.Double.valueOf(evaluate(v.get(1), v.get(2)));
        }
    }
}
