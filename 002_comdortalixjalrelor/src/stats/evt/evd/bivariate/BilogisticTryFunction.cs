using com.dortalix.jalrelor.analysis.function.rn2r1.univariate;

namespace com.dortalix.jalrelor.stats.evt.evd.bivariate {
    /// <summary>
    /// Wraps adn of the bilogistic model as a one-variable function with two arguments held fixed,
    /// for use with a univariate root finder.
    /// </summary>
    internal class BilogisticTryFunction : AbstractUnivariateRealFunction {
        internal readonly double SecondFixed;
        internal readonly global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic Owner;
        internal readonly double FirstFixed;
        
        internal BilogisticTryFunction(global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic owner, double firstFixed, double secondFixed) {
            this.Owner = owner;
            this.FirstFixed = firstFixed;
            this.SecondFixed = secondFixed;
        }
        
        /// <summary>
        /// Argument order to adn is FirstFixed, SecondFixed, x; the constructor takes them in that
        /// same order.
        /// </summary>
        public override double evaluate(double x) {
            return global::com.dortalix.jalrelor.stats.evt.evd.bivariate.BivariateEVDBilogistic.adn(this.Owner, this.FirstFixed, this.SecondFixed, x);
        }
    }
}
