/*
 * Describes a multivariate stochastic differential equation by its drift vector, its diffusion
 * matrix and the number of driving Brownian components. The state dimension is taken from the
 * diffusion matrix rather than passed in. getFt supplies a new empty step-information object on
 * each call, which discretisation schemes use for simulation.
 */
using System;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.coefficients;

namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde {
    public class MultivariateSDE : java.lang.Object {
        private int stateDimension;
    
        private DriftVector drift;
    
        private int brownianDimension;
    
        private DiffusionMatrix diffusion;
    
        public static void clinit() {
        }
    
        public virtual DiffusionMatrix sigma() {
            return diffusion;
        }
    
        public virtual int dimension() {
            return stateDimension;
        }
    
        /// <summary>
        /// Runs Package.validate once before the class is first used.
        /// </summary>
        static MultivariateSDE() {
            Package.validate("STATS");
        }
    
        public virtual DriftVector mu() {
            return drift;
        }
    
        /// <summary>
        /// A new plain MultivariateFt is created on each call, so callers do not share step state.
        /// </summary>
        public virtual MultivariateFt getFt() {
            return new MultivariateFt();
        }
    
        public virtual int nB() {
            return brownianDimension;
        }
    
        public MultivariateSDE(DriftVector mu, DiffusionMatrix sigma, int nB) {
            drift = mu;
            diffusion = sigma;
            stateDimension = sigma.dimension();
            brownianDimension = nB;
        }
    }
}
