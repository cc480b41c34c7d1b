using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps one formula of the negative bilogistic model as a function of a single variable, so a
    /// univariate root finder can search over x while the other argument stays fixed.
    /// </summary>
    internal class DependenceRootFunction : AbstractUnivariateRealFunction {
        internal readonly double FixedValue;
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic Owner;
        
        internal DependenceRootFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic owner, double fixedValue) {
            this.Owner = owner;
            this.FixedValue = fixedValue;
        }
        
        /// <summary>
        /// Each call forwards to the owner's marginalEquationA with the fixed value first and the searched
        /// x last; that argument order must match marginalEquationA.
        /// </summary>
        public override double evaluate(double x) {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic.InvokeMarginalEquationA(this.Owner, this.FixedValue, x);
        }
    }
}
