namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily
{
    using AbstractRealScalarFunction = com.dortalix.jalrelor.analysis.function.rn2r1.AbstractRealScalarFunction;
    using UnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// An ExponentialFamily's base measure h(x) as a function of a vector of size 1.
    /// </summary>
    internal sealed class VectorBaseMeasure : AbstractRealScalarFunction
    {
        internal ExponentialFamily owner;
        private readonly UnivariateRealFunction h;

        internal VectorBaseMeasure(ExponentialFamily owner, int dimensionOfDomain, UnivariateRealFunction h) : base(dimensionOfDomain)
        {
            this.owner = owner;
            this.h = h;
        }

        public override object evaluate(object x)
        {
            // Only entry 1 is read, so further entries of x are ignored. An x that is not a Vector
            // fails the cast.
            return java.lang.Double.valueOf(h.evaluate(((Vector)x).get(1)));
        }
    }
}
