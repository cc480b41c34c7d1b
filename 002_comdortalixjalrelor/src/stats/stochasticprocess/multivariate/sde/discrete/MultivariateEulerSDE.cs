/*
 * Discretises a multivariate SDE with the Euler scheme: a step's state change is the diffusion
 * matrix times the Brownian increment plus the drift times the step length. Both coefficients are
 * evaluated on the same step information, so the caller must set state, step and noise before
 * calling dXt.
 */
using System;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;

namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.discrete {
    public class MultivariateEulerSDE : java.lang.Object, MultivariateDiscreteSDE {
        private MultivariateSDE sde;
    
        public MultivariateEulerSDE(MultivariateSDE sde) {
            this.sde = sde;
        }
    
        public virtual int nB() {
            return sde.nB();
        }
    
        public virtual global::com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.MultivariateFt getNewFt() {
            return sde.getFt();
        }
    
        /// <summary>
        /// Example with one dimension: drift 1, diffusion 2, noise 0.5, dt 0.04 gives increment
        /// 0.1, so dX = 2*0.1 + 1*0.04 = 0.24.
        /// </summary>
        public virtual Vector dXt(global::com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.MultivariateFt ft) {
            Vector vector = sde.mu().evaluate(ft);
            Matrix matrix = sde.sigma().evaluate(ft);
            var vector2 = ft.BrownianIncrement();
            // The matrix columns must match the increment's length, i.e. the number of Brownian
            // components.
            var vector3 = matrix.multiply(vector2);
            return vector3.add(vector.scaled(ft.TimeStep()));
        }
    }
}
