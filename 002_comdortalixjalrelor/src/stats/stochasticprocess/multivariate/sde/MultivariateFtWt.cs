/*
 * Extends the step information with a running clock and an accumulated Brownian path. Each setDt
 * adds the step to the clock and each setZt adds the new increment to the path. Because the
 * increment is computed from the current step length, setDt must be called before setZt for a step
 * to use its own dt.
 */
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;

namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde {
    public class MultivariateFtWt : global::com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.MultivariateFt {
        private Vector brownianPath;
    
        private double time;
    
        public MultivariateFtWt() {
            time = 0.0;
            brownianPath = null;
        }
    
        public virtual double Time() {
            return time;
        }
    
        public virtual Vector BrownianPath() {
            return brownianPath;
        }
    
        /// <summary>
        /// Copies time and clones brownianPath into a new DenseVector on top of the base copy.
        /// </summary>
        public MultivariateFtWt(MultivariateFtWt that)
        : base(that) {
            time = that.time;
            DenseVector.clinit();
            brownianPath = new DenseVector(that.brownianPath);
        }
    
        /// <summary>
        /// Hides the base deepCopy with a typed version; DeepCopyAsObject is overridden below so
        /// that calls through the base or interface also produce this type.
        /// </summary>
        public new virtual global::com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.MultivariateFtWt deepCopy() {
            return new MultivariateFtWt(this);
        }
    
        public override void setZt(Vector Zt) {
            base.setZt(Zt);
            // On the first call the path is just the increment; afterwards increments are summed,
            // e.g. dt 0.25 with noise 1 then 2 gives 0.5 then 1.5.
            brownianPath = brownianPath != null ? brownianPath.add(BrownianIncrement()) : BrownianIncrement();
        }
    
        public override void setDt(double dt) {
            base.setDt(dt);
            // Time accumulates every dt passed, so setDt(0.1) twice gives time 0.2.
            time = time + dt;
        }
    
        public override object DeepCopyAsObject() {
            return deepCopy();
        }
    }
}
