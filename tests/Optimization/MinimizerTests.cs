using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.optimization.multivariate.constrained.constraint;
using com.dortalix.jalrelor.optimization.multivariate.constrained.constraint.general;
using com.dortalix.jalrelor.optimization.multivariate.constrained.general.sqp.activeset;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.steepestdescent;
using com.dortalix.jalrelor.optimization.problem;
using Xunit;

namespace jalrelor.Tests.Optimization
{
    public class MinimizerTests
    {
        /// <summary>
        /// For this sample the mean is 9.4 / 7 ≈ 1.343 and the squared deviations sum to ≈ 3.097,
        /// so sigma ≈ 0.665 and log sigma ≈ -0.408.
        /// </summary>
        private static readonly double[] Sample = { 1.2, 0.7, 2.5, 1.9, 1.1, 0.4, 1.6 };

        // the negative log-likelihood of a normal sample in (mu, log sigma), as GARCHFit
        // minimizes one: least at mu = the mean, sigma = the root mean squared deviation
        private static Fn NegativeLogLikelihood() => new Fn(2, x =>
        {
            double sum = 0;
            foreach (double v in Sample) sum += (v - x[0]) * (v - x[0]);
            // This is n log sigma + S / (2 sigma^2) with sigma = e^x2; the constant term is left
            // out, as it does not move the minimum.
            return Sample.Length * x[1] + sum / (2 * Math.Exp(2 * x[1]));
        });

        private static VectorFn NegativeLogLikelihoodGradient() => new VectorFn(2, x =>
        {
            double sum = 0, sumDev = 0;
            foreach (double v in Sample) { sum += (v - x[0]) * (v - x[0]); sumDev += v - x[0]; }
            double e = Math.Exp(2 * x[1]);
            // The partial derivatives are -sum(v - mu) / sigma^2 in mu and n - S / sigma^2 in log
            // sigma.
            return new[] { -sumDev / e, Sample.Length - sum / e };
        });

        private static double[] MaximumLikelihood()
        {
            double mean = 0;
            foreach (double v in Sample) mean += v;
            mean /= Sample.Length;
            double sum = 0;
            foreach (double v in Sample) sum += (v - mean) * (v - mean);
            // log sigma is half the log of the mean squared deviation.
            return new[] { mean, 0.5 * Math.Log(sum / Sample.Length) };
        }

        private static Fn Rosenbrock() => new Fn(2, x => 100 * Math.Pow(x[1] - x[0] * x[0], 2) + Math.Pow(1 - x[0], 2));

        private static void AssertNear(double[] expected, Vector actual, double tolerance)
        {
            for (int i = 0; i < expected.Length; i++)
            {
                Assert.InRange(actual.get(i + 1), expected[i] - tolerance, expected[i] + tolerance);
            }
        }

        [Fact]
        public void NelderMeadAsGARCHFitCallsIt()
        {
            var problem = new C2OptimProblemImpl(NegativeLogLikelihood());
            NelderMeadMinimizer.Solution solution = new NelderMeadMinimizer(1e-8, 300).solve(problem);
            Vector x = solution.search(new Vector[] { new DenseVector(0.05, 0.05) });
            AssertNear(MaximumLikelihood(), x, 1e-6);

            // the banana-shaped valley, from its usual start; and n + 1 initials make the simplex
            Vector y = new NelderMeadMinimizer(1e-10, 2000).solve(new C2OptimProblemImpl(Rosenbrock())).search(new DenseVector(-1.2, 1.0));
            AssertNear(new[] { 1.0, 1.0 }, y, 1e-4);
            IterativeMinimizer simplex = new NelderMeadMinimizer(1e-10, 2000).solve(new C2OptimProblemImpl(Rosenbrock()));
            Vector z = (Vector)simplex.search(new DenseVector(-1.2, 1.0), new DenseVector(-1.0, 1.0), new DenseVector(-1.2, 1.2));
            AssertNear(new[] { 1.0, 1.0 }, z, 1e-4);
            // Rosenbrock's least value is 0, at (1, 1).
            Assert.InRange(simplex.minimum(), 0.0, 1e-8);
        }

        [Fact]
        public void BFGSAsGARCHFitCallsIt()
        {
            // analytical gradient, stepped by hand as GARCHFit steps it
            IterativeMinimizer bfgs = new BFGSMinimizer(false, 1e-8, 300).solve(new C2OptimProblemImpl(NegativeLogLikelihood(), NegativeLogLikelihoodGradient()));
            bfgs.setInitials(new DenseVector(0.05, 0.05));
            Vector x = null;
            // A fixed 30 steps are taken by hand, so the result does not rest on the stopping
            // tolerance.
            for (int i = 0; i < 30; i++)
            {
                x = (Vector)bfgs.step();
            }
            AssertNear(MaximumLikelihood(), x, 1e-8);

            // numerical gradient
            var rosenbrock = new C2OptimProblemImpl(Rosenbrock());
            IterativeMinimizer numerical = new BFGSMinimizer(false, 1e-10, 300).solve(rosenbrock);
            Vector y = (Vector)numerical.search(new DenseVector(-1.2, 1.0));
            AssertNear(new[] { 1.0, 1.0 }, y, 1e-5);
            Assert.Same(y, numerical.minimizer());
        }

        [Fact]
        public void BFGSWithExactLineSearchEndsOnAQuadraticInNSteps()
        {
            // f = (x - c)'A(x - c) / 2 with A positive definite; exact line searches make the
            // directions conjugate, so three steps reach the minimum c
            double[,] A = { { 4, 1, 0 }, { 1, 3, 1 }, { 0, 1, 2 } };
            double[] c = { 1, -2, 3 };
            Func<double[], double[]> grad = x =>
            {
                var g = new double[3];
                for (int i = 0; i < 3; i++) for (int j = 0; j < 3; j++) g[i] += A[i, j] * (x[j] - c[j]);
                return g;
            };
            var f = new Fn(3, x =>
            {
                double[] g = grad(x);
                double s = 0;
                for (int i = 0; i < 3; i++) s += (x[i] - c[i]) * g[i];
                return s / 2;
            });
            IterativeMinimizer bfgs = new BFGSMinimizer(true, 1e-12, 100).solve(new C2OptimProblemImpl(f, new VectorFn(3, grad)));
            bfgs.setInitials(new DenseVector(0.0, 0.0, 0.0));
            // The first two steps are not checked; only the third must land on c.
            bfgs.step();
            bfgs.step();
            AssertNear(c, (Vector)bfgs.step(), 1e-8);
        }

        [Fact]
        public void SteepestDescentFollowsTheGradient()
        {
            var f = new Fn(2, x => (x[0] - 3) * (x[0] - 3) + 2 * (x[1] + 1) * (x[1] + 1));
            Vector x = (Vector)new SteepestDescentMinimizer(1e-10, 1000).solve(new C2OptimProblemImpl(f)).search(new DenseVector(0.0, 0.0));
            AssertNear(new[] { 3.0, -1.0 }, x, 1e-5);
        }

        [Fact]
        public void SQPAsNonlinearFitCallsIt()
        {
            // (x1 - 2)^2 + (x2 - 1)^2 subject to x1 + x2 <= 2, x1 >= 0, x2 >= 0: the projection
            // (1.5, 0.5) of (2, 1), from a start that breaks two constraints
            var f = new Fn(2, x => (x[0] - 2) * (x[0] - 2) + (x[1] - 1) * (x[1] - 1));
            // Each constraint is written as g(x) >= 0, so x1 + x2 <= 2 becomes 2 - x1 - x2.
            GreaterThanConstraints linear = new GeneralGreaterThanConstraints(new Fn(2, x => 2 - x[0] - x[1]), new Fn(2, x => x[0]), new Fn(2, x => x[1]));
            // With int.MaxValue as the limit, only the tolerances end the search.
            IterativeMinimizer result = new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, int.MaxValue).solve(f, linear);
            Vector minimum = (Vector)result.search(new DenseVector(3.0, -1.0));
            AssertNear(new[] { 1.5, 0.5 }, minimum, 1e-6);
            // f at (1.5, 0.5) is 0.25 + 0.25 = 0.5.
            Assert.Equal(0.5, result.minimum(), 6);

            // |x|^2 subject to 10 (x1 - 1) >= 0 and x1 + x2 >= 3: the first constraint, the more
            // broken at the start, is taken into the active set and dropped again; (1.5, 1.5)
            GreaterThanConstraints dropped = new GeneralGreaterThanConstraints(new Fn(2, x => 10 * (x[0] - 1)), new Fn(2, x => x[0] + x[1] - 3));
            // (1.5, 1.5) is the point of x1 + x2 = 3 nearest the origin and has x1 > 1, so the
            // first constraint ends inactive.
            Vector onB = (Vector)new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, int.MaxValue).solve(new Fn(2, x => x[0] * x[0] + x[1] * x[1]), dropped).search(new DenseVector(0.0, 0.0));
            AssertNear(new[] { 1.5, 1.5 }, onB, 1e-6);

            // in the unit disc the nearest point to (2, 1) is (2, 1) / sqrt(5); an inactive
            // bound x1 <= 5 changes nothing
            GreaterThanConstraints disc = new GeneralGreaterThanConstraints(new Fn(2, x => 1 - x[0] * x[0] - x[1] * x[1]), new Fn(2, x => 5 - x[0]));
            Vector inDisc = (Vector)new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, int.MaxValue).solve(f, disc).search(new DenseVector(0.0, 0.0));
            AssertNear(new[] { 2 / Math.Sqrt(5), 1 / Math.Sqrt(5) }, inDisc, 1e-6);

            // x1 >= 1 and x1 <= 0 cannot both hold: the search throws, as NonlinearFit expects
            GreaterThanConstraints none = new GeneralGreaterThanConstraints(new Fn(2, x => x[0] - 1), new Fn(2, x => -x[0]));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, 100).solve(f, none).search(new DenseVector(0.0, 0.0)));
        }
    }
}
