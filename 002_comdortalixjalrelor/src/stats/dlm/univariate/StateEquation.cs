namespace com.dortalix.jalrelor.stats.dlm.univariate
{
    using NormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.NormalRNG;

    /// <summary>
    /// The state equation of a univariate dynamic linear model:
    /// x_t = G * x_{t-1} + H * u_t + w_t, where w_t ~ N(0, W).
    /// </summary>
    public class StateEquation : java.lang.Object
    {
        private readonly double transition;
        private readonly double control;
        private readonly double noise;
        private readonly NormalRNG rnorm;

        /// <param name="G"> the state transition coefficient </param>
        /// <param name="H"> the control coefficient </param>
        /// <param name="W"> the variance of the state noise </param>
        /// <param name="rnorm"> the standard normal random number generator </param>
        public StateEquation(double G, double H, double W, NormalRNG rnorm)
        {
            this.transition = G;
            this.control = H;
            this.noise = W;
            this.rnorm = rnorm;
        }

        public StateEquation(double G, double H, double W) : this(G, H, W, new NormalRNG(0.0, 1.0))
        {
        }

        /// <summary>
        /// A state equation without control: H is 0.
        /// </summary>
        public StateEquation(double G, double W) : this(G, 0.0, W)
        {
        }

        /// <summary>
        /// Simulates x_t given x_{t-1} and the control u_t.
        /// </summary>
        public virtual double xt(int t, double xt_1, double u)
        {
            return transition * xt_1 + control * u + java.lang.Math.sqrt(noise) * rnorm.nextDouble();
        }

        public virtual double G()
        {
            return transition;
        }

        public virtual double H()
        {
            return control;
        }

        public virtual double W()
        {
            return noise;
        }
    }
}
