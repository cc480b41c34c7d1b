using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.acceptanceprobabilityfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.annealingfunction;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.annealing.temperaturefunction;
using com.dortalix.jalrelor.optimization.problem;
using com.dortalix.jalrelor.stats.random.rng.multivariate;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform.mersennetwister;
using Xunit;

namespace jalrelor.Tests.Optimization
{
    public class AnnealingTests
    {
        // (x1 - 1)^2 + (x2 + 2)^2: least 0 at (1, -2)
        private static Fn ShiftedQuadratic() => new Fn(2, x => (x[0] - 1) * (x[0] - 1) + (x[1] + 2) * (x[1] + 2));

        // x^2 + 10 (1 - cos(2 pi x)) in each coordinate: local minima near every integer, the
        // least 0 at the origin; from (3, 3) a descent ends in the local minimum near (3, 3)
        private static Fn Rastrigin() => new Fn(2, x =>
        {
            double sum = 0;
            foreach (double xi in x) sum += xi * xi + 10 * (1 - Math.Cos(2 * Math.PI * xi));
            return sum;
        });

        private static MersenneTwister Seeded(long seed)
        {
            var mt = new MersenneTwister();
            mt.seed(seed);
            return mt;
        }

        private static void AssertNear(double[] expected, Vector actual, double tolerance)
        {
            for (int i = 0; i < expected.Length; i++)
            {
                // Vector indices start at 1.
                Assert.InRange(actual.get(i + 1), expected[i] - tolerance, expected[i] + tolerance);
            }
        }

        [Fact]
        public void SimulatedAnnealingFindsTheMinimumOfAQuadraticAndLeavesALocalMinimum()
        {
            // Checks ends one above the limit, because the check that reaches the limit counts
            // too.
            var stop = new AfterChecks(3000);
            // A fixed seed makes the run, and so the tolerances, repeatable.
            var sa = new SimulatedAnnealingMinimizer(2, 1.0, stop, Seeded(7));
            IterativeMinimizer run = sa.solve(new C2OptimProblemImpl(ShiftedQuadratic()));
            Vector x = (Vector)run.search(new DenseVector(5.0, 5.0));
            Assert.Equal(3001, stop.Checks);
            AssertNear(new[] { 1.0, -2.0 }, x, 0.1);
            Assert.InRange(run.minimum(), 0.0, 0.02);
            Assert.Same(x, run.minimizer());

            // A start temperature of 10 lets moves climb out of the local minimum near (3, 3).
            IterativeMinimizer multi = new SimulatedAnnealingMinimizer(2, 10.0, new AfterChecks(3000), Seeded(11)).solve(new C2OptimProblemImpl(Rastrigin()));
            Vector y = (Vector)multi.search(new DenseVector(3.0, 3.0));
            AssertNear(new[] { 0.0, 0.0 }, y, 0.1);
        }

        [Fact]
        public void SimulatedAnnealingStoppedAtOnceReturnsTheStart()
        {
            var f = ShiftedQuadratic();
            IterativeMinimizer run = new SimulatedAnnealingMinimizer(2, 1.0, new AfterChecks(0), Seeded(1)).solve(new C2OptimProblemImpl(f));
            Vector x = (Vector)run.search(new DenseVector(5.0, 5.0));
            AssertNear(new[] { 5.0, 5.0 }, x, 0.0);
            // With a limit of 0 no move is made: the start comes back and f is evaluated only
            // there, once.
            Assert.Equal(1, f.Calls);
        }

        [Fact]
        public void GeneralizedSimulatedAnnealingWithItsDefaultsAndWithGivenParameters()
        {
            // the defaults: T0 = 5230, qv = 2.62, qa = -5, an unseeded generator; the moves
            // shrink so fast that a run may end in one of the four local minima next to the
            // origin (f = 0.995), but not further out
            Vector x = (Vector)new GeneralizedSimulatedAnnealingMinimizer(2, new AfterChecks(5000)).solve(new C2OptimProblemImpl(ShiftedQuadratic())).search(new DenseVector(5.0, 5.0));
            AssertNear(new[] { 1.0, -2.0 }, x, 1e-3);
            Fn rastrigin = Rastrigin();
            IterativeMinimizer run = new GeneralizedSimulatedAnnealingMinimizer(2, new AfterChecks(5000)).solve(new C2OptimProblemImpl(rastrigin));
            run.search(new DenseVector(3.0, 3.0));
            Assert.InRange(run.minimum(), 0.0, 1.0);

            var given = new GeneralizedSimulatedAnnealingMinimizer(2, 100.0, 2.2, -2.0, new AfterChecks(5000), Seeded(3));
            Vector y = (Vector)given.solve(new C2OptimProblemImpl(Rastrigin())).search(new DenseVector(3.0, 3.0));
            AssertNear(new[] { 0.0, 0.0 }, y, 1e-3);
            // A fresh minimizer and generator with the same seed, so this run does not continue
            // the first run's random stream.
            given = new GeneralizedSimulatedAnnealingMinimizer(2, 100.0, 2.2, -2.0, new AfterChecks(5000), Seeded(3));
            Vector z = (Vector)given.solve(new C2OptimProblemImpl(ShiftedQuadratic())).search(new DenseVector(5.0, 5.0));
            AssertNear(new[] { 1.0, -2.0 }, z, 1e-3);
        }

        [Fact]
        public void TemperatureAndAcceptanceFunctions()
        {
            var boltz = new BoltzTemperatureFunction(10.0);
            Assert.Equal(10.0, boltz.visitingTemperature(0), 12);
            // T0 ln 2 / ln(k + 2): at k = 10 this is 10 ln 2 / ln 12, about 2.79.
            Assert.Equal(10.0 * Math.Log(2) / Math.Log(12), boltz.visitingTemperature(10), 12);
            Assert.Equal(boltz.visitingTemperature(10), boltz.acceptanceTemperature(10));
            // qv = 2: T0 / (k + 1)
            var gsa = new GSATemperatureFunction(10.0, 2.0);
            Assert.Equal(10.0, gsa.visitingTemperature(0), 12);
            Assert.Equal(1.0, gsa.visitingTemperature(9), 12);
            // At k = 9 the acceptance temperature is a tenth of the visiting temperature of 1.0.
            Assert.Equal(0.1, gsa.acceptanceTemperature(9), 12);

            Vector v = new DenseVector(0.0);
            var metropolis = new MetropolisAcceptanceProbabilityFunction();
            // The arguments are (old point, old value, new point, new value, temperature); this
            // move goes downhill and is taken with probability 1.
            Assert.Equal(1.0, metropolis.acceptanceProbability(v, 2.0, v, 1.0, 1.0));
            // Uphill by 1 at T = 2: exp(-1 / 2).
            Assert.Equal(Math.Exp(-0.5), metropolis.acceptanceProbability(v, 1.0, v, 2.0, 2.0), 14);
            // qa = -1: [1 - 2 dE / T]^(1/2), 0 once the bracket is not positive
            var generalized = new GSAAcceptanceProbabilityFunction(-1.0);
            Assert.Equal(1.0, generalized.acceptanceProbability(v, 2.0, v, 1.0, 1.0));
            // With dE = 1, T = 4 gives a bracket of 1 - 2/4 = 0.5; T = 2 gives 0, so the
            // probability is 0.
            Assert.Equal(Math.Sqrt(0.5), generalized.acceptanceProbability(v, 1.0, v, 2.0, 4.0), 14);
            Assert.Equal(0.0, generalized.acceptanceProbability(v, 1.0, v, 2.0, 2.0));
        }

        /// <summary>
        /// A caller's annealing function, as SimpleAnnealingFunction's comment says: it maps the
        /// temperature to the step length.
        /// </summary>
        private sealed class HalfTemperatureSteps : SimpleAnnealingFunction
        {
            public HalfTemperatureSteps(RandomVectorGenerator rvg) : base(rvg) { }

            public override double getStepLength(double temperature) => temperature / 2;
        }

        private sealed class FixedDelta : RandomVectorGenerator
        {
            public double[] nextVector() => new[] { 1.0, -2.0 };
        }

        private sealed class UniformDelta : RandomVectorGenerator
        {
            private readonly MersenneTwister mt = Seeded(5);
            /// <summary>
            /// Each component is spread over -1 to 1, so the step length alone sets the reach of a
            /// move.
            /// </summary>
            public double[] nextVector() => new[] { 2 * mt.nextDouble() - 1, 2 * mt.nextDouble() - 1 };
        }

        [Fact]
        public void ACallersSimpleAnnealingFunctionMovesAndDrivesAnAnnealing()
        {
            Vector x0 = new DenseVector(3.0, 4.0);
            // The delta is scaled by the step length 1.0 / 2: (3, 4) + 0.5 (1, -2) = (3.5, 3.0).
            Vector next = new HalfTemperatureSteps(new FixedDelta()).nextProposal(x0, 1.0);
            AssertNear(new[] { 3.5, 3.0 }, next, 1e-15);
            // The proposal is a new vector, and x0 is left as it was.
            AssertNear(new[] { 3.0, 4.0 }, x0, 0.0);

            var sa = new SimulatedAnnealingMinimizer(new BoltzTemperatureFunction(1.0), new HalfTemperatureSteps(new UniformDelta()), new MetropolisAcceptanceProbabilityFunction(), 2, new AfterChecks(3000), Seeded(9));
            Vector x = (Vector)sa.solve(new C2OptimProblemImpl(ShiftedQuadratic())).search(new DenseVector(5.0, 5.0));
            AssertNear(new[] { 1.0, -2.0 }, x, 0.1);
        }
    }
}
