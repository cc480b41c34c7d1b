using System;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.dlm.multivariate;
using com.dortalix.jalrelor.stats.dlm.univariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class DLMTests
    {
        /// <summary>
        /// Each call makes a new standard normal generator; two seeded alike give the same draws.
        /// </summary>
        private static NormalRNG Seeded(long seed)
        {
            NormalRNG rng = new NormalRNG(0.0, 1.0);
            rng.seed(seed);
            return rng;
        }

        [Fact]
        public void SimulatedStepByStepAndAsASeries()
        {
            // x_0 ~ N(1, 4); x_t = 0.5 x_{t-1} + 2 u_t + w_t, w_t ~ N(0, 0.25); y_t = 3 x_t + v_t,
            // v_t ~ N(0, 0.09): the same draws, taken from generators seeded alike, give it back
            double[] u = { 0.0, 1.0, 1.0, 0.0, -1.0 };
            // A factory, so each use gets freshly seeded generators: observation noise on seed 2
            // as v, state noise on seed 1 as w. Reusing one model would go on from draws already
            // taken.
            Func<DLM> model = () => new DLM(1.0, 4.0, new ObservationEquation(3.0, 0.09, Seeded(2)), new StateEquation(0.5, 2.0, 0.25, Seeded(1)));
            // z0 on seed 3 matches the generator handed to DLMSim and DLMSeries for x_0.
            NormalRNG z0 = Seeded(3), w = Seeded(1), v = Seeded(2);
            double[] x = new double[5];
            double[] y = new double[5];
            for (int t = 0; t < 5; t++)
            {
                // The standard deviations are the roots of the variances: 2 = sqrt(4) and 0.5 =
                // sqrt(0.25). At t = 0 the state comes from the prior alone, so u[0] is not used.
                x[t] = t == 0 ? 1.0 + 2.0 * z0.nextDouble() : 0.5 * x[t - 1] + 2.0 * u[t] + 0.5 * w.nextDouble();
                // 0.3 = sqrt(0.09).
                y[t] = 3.0 * x[t] + 0.3 * v.nextDouble();
            }

            DLMSim sim = new DLMSim(model(), Seeded(3));
            for (int t = 0; t < 5; t++)
            {
                DLMSim.Innovation step = sim.next(u[t]);
                Assert.Equal(x[t], step.state, 12);
                Assert.Equal(y[t], step.observation, 12);
            }

            // A fresh model and a fresh seed 3, so the series repeats the draws of the
            // step-by-step run.
            DLMSeries series = new DLMSeries(5, model(), u, Seeded(3));
            Assert.Equal(5, series.size());
            Assert.Equal(x, series.getStates());
            Assert.Equal(y, series.getObservations());
            java.util.Iterator it = series.iterator();
            for (int t = 0; t < 5; t++)
            {
                DLMSeries.Entry entry = (DLMSeries.Entry)it.next();
                Assert.Equal(t, entry.getTime().intValue());
                Assert.Equal(x[t], entry.getValue().state);
            }
            Assert.False(it.hasNext());
        }

        [Fact]
        public void MultivariateStateEquationIsCheckedForStats()
        {
            StateEquation states = new StateEquation(0.5, 2.0, 0.25);
            // The check runs in the type initializer, so the LicenseError arrives wrapped in a
            // TypeInitializationException.
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new MultivariateStateEquation(states)).InnerException);
            // behind the check: the adapters it is built from give G, H and W as 1 x 1 matrices
            Assert.Equal(0.5, new TransitionAdapter(states).evaluate(1.0).get(1, 1));
            Assert.Equal(2.0, new ControlAdapter(states).evaluate(1.0).get(1, 1));
            Assert.Equal(1, new NoiseAdapter(states).evaluate(1.0).nRows());
            Assert.Equal(0.25, new NoiseAdapter(states).evaluate(1.0).get(1, 1));
        }
    }
}
