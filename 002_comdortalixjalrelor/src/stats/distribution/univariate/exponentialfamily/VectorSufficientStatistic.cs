namespace com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily
{
    using AbstractR1RnFunction = com.dortalix.jalrelor.analysis.function.rn2rm.AbstractR1RnFunction;
    using AbstractRealVectorFunction = com.dortalix.jalrelor.analysis.function.rn2rm.AbstractRealVectorFunction;

    /// <summary>
    /// An ExponentialFamily's sufficient statistic T(x) as a function of a vector of size 1.
    /// </summary>
    internal sealed class VectorSufficientStatistic : AbstractRealVectorFunction
    {
        internal ExponentialFamily owner;
        private readonly AbstractR1RnFunction T;

        internal VectorSufficientStatistic(ExponentialFamily owner, int dimensionOfDomain, int dimensionOfRange, AbstractR1RnFunction T) : base(dimensionOfDomain, dimensionOfRange)
        {
            this.owner = owner;
            this.T = T;
        }

        public override object evaluate(object x)
        {
            // x goes to T's untyped evaluate as it is. Unlike VectorBaseMeasure, no entry is taken
            // out here.
            return T.evaluate(x);
        }
    }
}
