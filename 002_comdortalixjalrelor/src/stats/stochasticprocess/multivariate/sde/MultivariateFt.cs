/*
 * Holds the information available at one step of a multivariate SDE simulation: the state vector,
 * the step length and the standard-normal-style noise vector for that step. BrownianIncrement
 * combines the last two as noise times the square root of the step, which drift and diffusion
 * evaluators read together with State. Setters store the given vectors by reference, while the
 * copy constructor builds new DenseVector instances, so copies do not share storage with the
 * source.
 */
using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc;

namespace com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde {
    public class MultivariateFt : java.lang.Object, DeepCopyable {
        private Vector state;
    
        private double timeStep;
    
        private Vector noise;
    
        public MultivariateFt() {
        }
    
        /// <summary>
        /// The state and noise vectors are rebuilt through DenseVector, so later in-place changes
        /// to one copy's vectors do not affect the other.
        /// </summary>
        public MultivariateFt(MultivariateFt that) {
            timeStep = that.timeStep;
            DenseVector.clinit();
            state = new DenseVector(that.state);
            DenseVector.clinit();
            noise = new DenseVector(that.noise);
        }
    
        public virtual global::com.dortalix.jalrelor.stats.stochasticprocess.multivariate.sde.MultivariateFt deepCopy() {
            return new MultivariateFt(this);
        }
    
        /// <summary>
        /// Scales noise by sqrt(timeStep): with timeStep 0.04 and noise (1, -0.5) the result is
        /// (0.2, -0.1).
        /// </summary>
        public virtual Vector BrownianIncrement() {
            return noise.scaled(java.lang.Math.sqrt(timeStep));
        }
    
        public virtual void setZt(Vector Zt) {
            noise = Zt;
        }
    
        public virtual Vector Noise() {
            return noise;
        }
    
        public virtual double TimeStep() {
            return timeStep;
        }
    
        public virtual int NoiseDimension() {
            return noise.size();
        }
    
        public virtual void setDt(double dt) {
            timeStep = dt;
        }
    
        public virtual Vector State() {
            return state;
        }
    
        public virtual int Dimension() {
            return state.size();
        }
    
        public virtual void setXt(Vector Xt) {
            state = Xt;
        }
    
        public virtual object DeepCopyAsObject() {
            return deepCopy();
        }
    
        /// <summary>
        /// Routes through the virtual DeepCopyAsObject so that a subclass overriding it returns a
        /// copy of its own type.
        /// </summary>
        object DeepCopyable.deepCopy() {
            return DeepCopyAsObject();
        }
    }
}
