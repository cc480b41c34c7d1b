/*
 * Evaluates a filtration function at index i by reading the stored value at that index from what
 * getFt returns.
 */
namespace com.dortalix.jalrelor.stats.stochasticprocess.univariate.filtration {
    public class BrownianFunction : global::com.dortalix.jalrelor.stats.stochasticprocess.univariate.filtration.FiltrationFunction {
        public static void clinit() {
        }
    
        public BrownianFunction() {
        }
    
        public override double evaluate(int i) {
            return getFt().ValueAt(i);
        }
    
        static BrownianFunction() {
            FiltrationFunction.clinit();
        }
    }
}
