using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps adr of the bilogistic model as a one-variable function, holding two arguments fixed so
    /// a root finder can vary only x.
    /// </summary>
    internal class BilogisticDoFunction : AbstractUnivariateRealFunction
    {
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic Owner;
        internal readonly double SecondFixed;
        internal readonly double FirstFixed;
        
        internal BilogisticDoFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic owner, double firstFixed, double secondFixed)
        {
            this.Owner = owner;
            this.FirstFixed = firstFixed;
            this.SecondFixed = secondFixed;
        }
        
        /// <summary>
        /// Passes FirstFixed, SecondFixed, then x to adr; swapping the two fixed fields would
        /// silently change the equation being solved.
        /// </summary>
        public override double evaluate(double x)
        {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic.adr(this.Owner, this.FirstFixed, this.SecondFixed, x);
        }
    }
}
