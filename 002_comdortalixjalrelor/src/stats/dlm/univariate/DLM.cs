namespace com.dortalix.jalrelor.stats.dlm.univariate
{
    /// <summary>
    /// A univariate dynamic linear model: an initial state distribution together with
    /// an observation equation and a state equation.
    /// </summary>
    public class DLM
    {
        private readonly double initialVariance;
        private readonly double initialMean;
        private readonly ObservationEquation observationModel;
        private readonly StateEquation stateModel;

        /// <param name="m0">the mean of the initial state</param>
        /// <param name="C0">the variance of the initial state</param>
        /// <param name="Yt">the observation equation</param>
        /// <param name="Xt">the state equation</param>
        public DLM(double m0, double C0, ObservationEquation Yt, StateEquation Xt)
        {
            initialMean = m0;
            initialVariance = C0;
            observationModel = Yt;
            stateModel = Xt;
        }

        /// <summary>
        /// The copy shares the same observation and state equation objects with the original; only
        /// the two doubles are copied by value.
        /// </summary>
        public DLM(DLM that)
            : this(that.initialMean, that.initialVariance, that.observationModel, that.stateModel)
        {
        }

        public virtual StateEquation getStateModel()
        {
            return stateModel;
        }

        public virtual ObservationEquation getObservationModel()
        {
            return observationModel;
        }

        public virtual double InitialMean()
        {
            return initialMean;
        }

        public virtual double InitialVariance()
        {
            return initialVariance;
        }

        /// <summary>
        /// Always 1, since this model is univariate in both state and observation.
        /// </summary>
        public virtual int getStateDimension()
        {
            return 1;
        }

        public virtual int getObsDimension()
        {
            return 1;
        }
    }
}
