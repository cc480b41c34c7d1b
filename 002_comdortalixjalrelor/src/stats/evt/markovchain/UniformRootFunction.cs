namespace com.dortalix.jalrelor.stats.evt.markovchain
{
    using AbstractUnivariateRealFunction = com.dortalix.jalrelor.analysis.function.rn2r1.univariate.AbstractUnivariateRealFunction;

    /// <summary>
    /// The next state of the chain is the root of this function: the conditional copula of the
    /// chain's bivariate distribution at x given the previous state, minus a uniform target.
    /// </summary>
    internal class UniformRootFunction : AbstractUnivariateRealFunction
    {
        internal readonly ExtremeValueMC chain;
        internal readonly double previous;
        internal readonly double target;

        internal UniformRootFunction(ExtremeValueMC chain, double previous, double target)
        {
            this.chain = chain;
            this.previous = previous;
            this.target = target;
        }

        public override double evaluate(double x)
        {
            return ExtremeValueMC.GetBivariate(chain).conditionalCopula(x, previous) - target;
        }
    }
}
