using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps jointEquation of the negative bilogistic model as a one-variable function, holding two arguments fixed so
    /// a root finder can vary only x.
    /// </summary>
    internal class CdfRootFunction : AbstractUnivariateRealFunction
    {
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic Owner;
        internal readonly double SecondFixed;
        internal readonly double FirstFixed;
        
        internal CdfRootFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic owner, double firstFixed, double secondFixed)
        {
            this.Owner = owner;
            this.FirstFixed = firstFixed;
            this.SecondFixed = secondFixed;
        }
        
        /// <summary>
        /// Passes FirstFixed, SecondFixed, then x to jointEquation; swapping the two fixed fields would
        /// silently change the equation being solved.
        /// </summary>
        public override double evaluate(double x)
        {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDNegativeBilogistic.InvokeJointEquation(this.Owner, this.FirstFixed, this.SecondFixed, x);
        }
    }
}
