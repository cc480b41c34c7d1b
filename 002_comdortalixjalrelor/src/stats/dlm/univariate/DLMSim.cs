/*
 * Generates a univariate DLM path one step per call to next, keeping the step counter t and the
 * previous state between calls. The first call samples the state from the model's initial normal
 * distribution. Later calls pass the previous state and the control to the state equation, and
 * each state is then passed to the observation equation.
 */
using System;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;

namespace com.dortalix.jalrelor.stats.dlm.univariate
{
    /// <summary>
    /// Simulates the states and observations of a univariate dynamic linear model, one step at a time.
    /// </summary>
    public class DLMSim
    {
        private readonly DLM model;
        private readonly NormalRNG rnorm;
        private int t;
        private double lastState;

        public DLMSim(DLM model, NormalRNG rnorm)
        {
            t = 0;
            this.model = model;
            this.rnorm = rnorm;
        }

        /// <summary>
        /// Generates the next state and observation.
        /// </summary>
        /// <param name="u">the control variable</param>
        public virtual DLMSim.Innovation next(double u)
        {
            StateEquation stateModel = model.getStateModel();
            ObservationEquation observationModel = model.getObservationModel();

            double state;
            // At t zero, u is ignored and the state is m0 + sqrt(C0)*z; for example, m0=1, C0=4
            // and z=0.5 give 2. A negative C0 makes Math.Sqrt return NaN.
            if (t == 0)
            {
                state = model.InitialMean() + Math.Sqrt(model.InitialVariance()) * rnorm.nextDouble();
            }
            else
            {
                state = stateModel.xt(t, lastState, u);
            }

            // The observation uses t before the increment, so the first pair is at time 0.
            double observation = observationModel.yt(t, state);
            lastState = state;
            t++;

            return new DLMSim.Innovation(state, observation);
        }

        /// <summary>
        /// A simulated state together with its observation.
        /// </summary>
        public class Innovation
        {
            /// <summary>
            /// DLMSeries reads these fields directly; the properties below expose them read-only
            /// outside this class.
            /// </summary>
            internal double observationValue;
            internal double stateValue;

            internal Innovation(double state, double observation)
            {
                stateValue = state;
                observationValue = observation;
            }

            public double observation
            {
                get { return observationValue; }
                private set { observationValue = value; }
            }

            public double state
            {
                get { return stateValue; }
                private set { stateValue = value; }
            }
        }
    }
}
