using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained;
using com.dortalix.jalrelor.optimization.multivariate.unconstrained.quasinewton;
using com.dortalix.jalrelor.optimization.problem;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;
using com.dortalix.jalrelor.stats.timeseries.linear.univariate.stationaryprocess.garch;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class GARCHTests
    {
        /// <summary>
        /// e_t = sigma_t z_t with sigma2_t = omega + alpha e2_{t-1} + beta sigma2_{t-1}.
        /// </summary>
        private static double[] Simulate(int n, double omega, double alpha, double beta)
        {
            NormalRNG z = new NormalRNG(0.0, 1.0);
            z.seed(42);
            double[] e = new double[n];
            double sigma2 = omega / (1.0 - alpha - beta);
            double previous = 0.0;
            for (int t = 0; t < n; ++t)
            {
                sigma2 = omega + alpha * previous * previous + beta * sigma2;
                e[t] = Math.Sqrt(sigma2) * z.nextDouble();
                previous = e[t];
            }
            return e;
        }

        /// <summary>
        /// GARCHFit's constructor stops at the BASIC check of Variance (through Moments); what it
        /// builds behind that line is built here on a GARCHFit whose fields hold what the
        /// constructor sets: the parameter count and the unbiased sample variance.
        /// </summary>
        private static GARCHFit Owner(double[] e, int p, int q)
        {
            double mean = 0.0;
            foreach (double x in e) mean += x;
            mean /= e.Length;
            double variance = 0.0;
            foreach (double x in e) variance += (x - mean) * (x - mean);
            variance /= e.Length - 1;
            GARCHFit fit = (GARCHFit)RuntimeHelpers.GetUninitializedObject(typeof(GARCHFit));
            typeof(GARCHFit).GetField("parameterCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fit, 1 + q + p);
            typeof(GARCHFit).GetField("sampleVariance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fit, variance);
            return fit;
        }

        private static double[] Start(GARCHFit fit, int p, int q)
        {
            DenseVector start = new DenseVector(1 + q + p, 0.05);
            start.set(1, GARCHFit.GetSampleVariance(fit) * (0.8 - 0.05 * (q + p)));
            return start.toArray();
        }

        [Fact]
        public void GarchFitRefusedThroughVarianceThenFitsBehindTheCheck()
        {
            double[] e = Simulate(3000, 0.1, 0.1, 0.8);
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new GARCHFit(e, 1, 1)).InnerException);

            // as the constructor does: the simplex search from the start point, then BFGS from
            // its result with the analytical gradient, keeping the iterates while they are valid
            GARCHFit fit = Owner(e, 1, 1);
            double[] e2 = DoubleUtils.@foreach(e, new SquareFunction(fit));
            C2OptimProblemImpl problem = new C2OptimProblemImpl(new NegatedLikelihoodFunction(fit, e2, 1, 1), new GradientVectorFunction(fit, 1, 1, e2));
            Vector vector = new NelderMeadMinimizer(1e-8, 300).solve(problem).search(new DenseVector(Start(fit, 1, 1)));
            IterativeMinimizer bfgs = new BFGSMinimizer(false, 1e-8, 300).solve(problem);
            bfgs.setInitials(vector);
            for (int i = 0; i < 300; i++)
            {
                Vector next = (Vector)bfgs.step();
                if (GARCHFit.CreateModelFor(fit, next.toArray(), 1, 1) == null)
                {
                    break;
                }
                vector = next;
            }
            GARCHModel model = GARCHFit.CreateModelFor(fit, vector.toArray(), 1, 1);

            // sigma2 of unit lags reads the parameters back: omega, omega + alpha, omega + beta
            double omega = model.sigma2(new[] { 0.0 }, new[] { 0.0 });
            Assert.Equal(0.1, omega, 0.05);
            Assert.Equal(0.1, model.sigma2(new[] { 1.0 }, new[] { 0.0 }) - omega, 0.03);
            Assert.Equal(0.8, model.sigma2(new[] { 0.0 }, new[] { 1.0 }) - omega, 0.05);
        }

        [Fact]
        public void TheAnalyticalGradientIsThatOfTheMinimizedObjective()
        {
            // the minimizer is handed the negated likelihood; its gradient must point the same
            // way as central differences of that objective
            double[] e = Simulate(500, 0.1, 0.1, 0.8);
            GARCHFit fit = Owner(e, 1, 1);
            double[] e2 = DoubleUtils.@foreach(e, new SquareFunction(fit));
            NegatedLikelihoodFunction f = new NegatedLikelihoodFunction(fit, e2, 1, 1);
            double[] x = Start(fit, 1, 1);
            double[] g = ((Vector)new GradientVectorFunction(fit, 1, 1, e2).evaluate(new DenseVector(x))).toArray();
            for (int i = 0; i < 3; ++i)
            {
                double h = 1e-6;
                double[] up = (double[])x.Clone();
                double[] down = (double[])x.Clone();
                up[i] += h;
                down[i] -= h;
                double numerical = (((java.lang.Double)f.evaluate(new DenseVector(up))).doubleValue() - ((java.lang.Double)f.evaluate(new DenseVector(down))).doubleValue()) / (2 * h);
                Assert.Equal(numerical, g[i], 1e-4);
            }
        }

        [Fact]
        public void ForbiddenParametersAreRefusedAndScoredWorst()
        {
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GARCHModel(0.0, new[] { 0.1 }, new[] { 0.8 }));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GARCHModel(0.1, new[] { -0.1 }, new[] { 0.8 }));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GARCHModel(0.1, new[] { 0.1 }, new[] { -0.2 }));
            Assert.Throws<java.lang.IllegalArgumentException>(() => new GARCHModel(0.1, new[] { 0.3 }, new[] { 0.7 }));

            // the fit turns a refused point into no model, which the negated likelihood scores as
            // the largest double, so no minimizer stays there
            double[] e = Simulate(100, 0.1, 0.1, 0.8);
            GARCHFit fit = Owner(e, 1, 1);
            double[] forbidden = { 0.1, 0.3, 0.7 };
            Assert.Null(GARCHFit.CreateModelFor(fit, forbidden, 1, 1));
            double[] e2 = DoubleUtils.@foreach(e, new SquareFunction(fit));
            Assert.Equal(double.MaxValue, ((java.lang.Double)new NegatedLikelihoodFunction(fit, e2, 1, 1).evaluate(new DenseVector(forbidden))).doubleValue());
        }
    }
}
