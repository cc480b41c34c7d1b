using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps ado of the bilogistic model as a one-variable function with one argument held fixed,
    /// so a root finder can search over x.
    /// </summary>
    internal class BilogisticForFunction : AbstractUnivariateRealFunction
    {
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic Owner;
        internal readonly double FixedValue;
        
        internal BilogisticForFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic owner, double fixedValue)
        {
            this.Owner = owner;
            this.FixedValue = fixedValue;
        }
        
        /// <summary>
        /// Forwards the fixed value and then x to ado.
        /// </summary>
        public override double evaluate(double x)
        {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic.ado(this.Owner, this.FixedValue, x);
        }
    }
}
