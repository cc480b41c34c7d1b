using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps jointEquationForward of the negative bilogistic model as a one-variable function with two arguments held fixed,
    /// for use with a univariate root finder.
    /// </summary>
    internal class DensityRootFunction : AbstractUnivariateRealFunction {
        internal readonly double SecondFixed;
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic Owner;
        internal readonly double FirstFixed;
        
        internal DensityRootFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic owner, double firstFixed, double secondFixed) {
            this.Owner = owner;
            this.FirstFixed = firstFixed;
            this.SecondFixed = secondFixed;
        }
        
        /// <summary>
        /// Argument order to jointEquationForward is FirstFixed, SecondFixed, x; the constructor takes them in that
        /// same order.
        /// </summary>
        public override double evaluate(double x) {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic.InvokeJointEquationForward(this.Owner, this.FirstFixed, this.SecondFixed, x);
        }
    }
}
