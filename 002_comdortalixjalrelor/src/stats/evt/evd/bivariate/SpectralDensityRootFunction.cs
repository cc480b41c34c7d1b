using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps marginalEquationB of the negative bilogistic model as a one-variable function with one argument held fixed,
    /// so a root finder can search over x.
    /// </summary>
    internal class SpectralDensityRootFunction : AbstractUnivariateRealFunction
    {
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic Owner;
        internal readonly double FixedValue;
        
        internal SpectralDensityRootFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic owner, double fixedValue)
        {
            this.Owner = owner;
            this.FixedValue = fixedValue;
        }
        
        /// <summary>
        /// Forwards the fixed value and then x to marginalEquationB.
        /// </summary>
        public override double evaluate(double x)
        {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic.InvokeMarginalEquationB(this.Owner, this.FixedValue, x);
        }
    }
}
