namespace com.dortalix.jalrelor.stats.dlm.univariate
{
    using NormalRNG = com.dortalix.jalrelor.stats.random.rng.univariate.normal.NormalRNG;

    /// <summary>
    /// The observation equation of a univariate dynamic linear model:
    /// y_t = F * x_t + v_t, where v_t ~ N(0, V).
    /// </summary>
    public class ObservationEquation : java.lang.Object
    {
        private readonly double observation;
        private readonly double noise;
        private readonly NormalRNG rnorm;

        /// <param name="F"> the observation coefficient </param>
        /// <param name="V"> the variance of the observation noise </param>
        /// <param name="rnorm"> the standard normal random number generator </param>
        public ObservationEquation(double F, double V, NormalRNG rnorm)
        {
            this.observation = F;
            this.noise = V;
            this.rnorm = rnorm;
        }

        public ObservationEquation(double F, double V) : this(F, V, new NormalRNG(0.0, 1.0))
        {
        }

        /// <summary>
        /// Simulates y_t given the state x_t.
        /// </summary>
        public virtual double yt(int t, double xt)
        {
            return observation * xt + java.lang.Math.sqrt(noise) * rnorm.nextDouble();
        }
    }
}
