using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.function.rn2r1;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number.doublearray;
using com.dortalix.jalrelor.optimization.multivariate.constrained.constraint.general;
using com.dortalix.jalrelor.optimization.multivariate.constrained.general.sqp.activeset;
using com.dortalix.jalrelor.stats.evt.evd.bivariate;
using com.dortalix.jalrelor.stats.evt.evd.univariate;
using com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer;
using com.dortalix.jalrelor.stats.evt.markovchain;
using com.dortalix.jalrelor.stats.evt.timeseries;
using com.dortalix.jalrelor.stats.random.rng.univariate.uniform;
using com.dortalix.jalrelor.stats.regression;
using Xunit;
using MarginalType = com.dortalix.jalrelor.stats.evt.markovchain.ExtremeValueMC.MarginalDistributionType;

namespace jalrelor.Tests.Stats
{
    public class EVTTests
    {
        /// <summary>
        /// The value of job is thrown away; Func&lt;object&gt; lets a member call count as well as
        /// a constructor.
        /// </summary>
        private static void AssertRefused(Func<object> job)
        {
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(job).InnerException);
        }

        [Fact]
        public void MaximaModelsAndSimulatorAreCheckedForEvt()
        {
            AssertRefused(() => new MARMAModel(new[] { 0.5 }, new[] { 0.3 }));
            AssertRefused(() => new MARModel(new[] { 0.5 }));
            AssertRefused(() => new MMAModel(new[] { 0.3 }));
            // The null never reaches the constructor body, because the type initializer runs and
            // refuses first.
            AssertRefused(() => new MARMASim(null, new UniformRNG()));
        }

        [Fact]
        public void MaximaStepOfAnOrderOneARModelWithoutMA()
        {
            // as MARMASim.nextDouble: ar = {0.5}, last value 4, no MA terms; the model's check
            // takes the minimum of the empty MA coefficients
            Assert.True(DoubleArrayMath.min(new double[0]) >= 0.0);
            SimpleDoubleArrayOperation op = new SimpleDoubleArrayOperation();
            double[] arTerms = op.multiply(new[] { 0.5 }, new[] { 4.0 });
            double[] maTerms = op.multiply(new double[0], new double[0]);
            // The AR term is 0.5 * 4 = 2. An innovation of 1.5 leaves the maximum at 2, while one
            // of 3 takes over. The empty MA part must not raise the maximum above 2.
            Assert.Equal(2.0, DoubleArrayMath.max(new[] { DoubleArrayMath.max(arTerms), DoubleArrayMath.max(maTerms), 1.5 }));
            Assert.Equal(3.0, DoubleArrayMath.max(new[] { DoubleArrayMath.max(arTerms), DoubleArrayMath.max(maTerms), 3.0 }));
        }

        [Fact]
        public void ExtremeValueChainIsCheckedForEvtAndItsMarginalsInvertTheirCdfs()
        {
            // Every marginal type is refused, so the check does not depend on the type.
            foreach (MarginalType type in MarginalType.values())
            {
                AssertRefused(() => new ExtremeValueMC(null, type));
            }
            Assert.Equal(0.3, MarginalType.valueOf("UNIFORM").convertFromUniform(0.3));
            // Gumbel exp(-exp(-x)), Frechet exp(-1/x), reversed Weibull exp(x) for x < 0
            Assert.Equal(0.7, MarginalType.valueOf("GUMBEL").convertFromUniform(Math.Exp(-Math.Exp(-0.7))), 12);
            Assert.Equal(2.5, MarginalType.valueOf("FRECHET").convertFromUniform(Math.Exp(-1 / 2.5)), 12);
            Assert.Equal(-0.4, MarginalType.valueOf("RWEIBULL").convertFromUniform(Math.Exp(-0.4)), 12);
        }

        [Fact]
        public void BivariateDistributionsAndTheirRootFunctionsAreCheckedForEvt()
        {
            AssertRefused(() => new BivariateEVDAsymmetricNegativeLogistic(2.0, 0.3, 0.8));
            AssertRefused(() => new BivariateEVDNegativeBilogistic(0.5, 2.0));
            // the root functions read their distribution's parameters and equations
            AssertRefused(() => new DependenceRootFunction(null, 0.3).evaluate(0.5));
            AssertRefused(() => new SpectralDensityRootFunction(null, 0.3).evaluate(0.5));
            AssertRefused(() => new CdfRootFunction(null, 1.0, 2.0).evaluate(0.5));
            AssertRefused(() => new DensityRootFunction(null, 1.0, 2.0).evaluate(0.5));
            AssertRefused(() => new ConditionalCdfRoot(null, 1.0, 2.0).evaluate(0.5));
            AssertRefused(() => new NextVectorRootFunction(null, new[] { 0.4, 0.6 }).evaluate(0.5));
        }

        [Fact]
        public void MarginsMapToTheUnitExponentialAndBack()
        {
            // as the distributions draw: v = marginalInverseTransform(-log u) has cdf u
            GeneralizedEVD gumbel = new GeneralizedEVD();
            // With u = 0.3, -log u ≈ 1.204 and the Gumbel v = -log(1.204) ≈ -0.186; exp(-exp(-v))
            // is then 0.3.
            Assert.Equal(-Math.Log(-Math.Log(0.3)), gumbel.marginalInverseTransform(-Math.Log(0.3)), 12);
            Assert.Equal(-Math.Log(0.3), gumbel.marginalTransform(-Math.Log(-Math.Log(0.3))), 12);
            GeneralizedEVD frechet = new FrechetDistribution();
            // The Frechet v = 1/(-log u) ≈ 0.831; the forward map is 1/x, which gives 0.4 at 2.5.
            Assert.Equal(-1 / Math.Log(0.3), frechet.marginalInverseTransform(-Math.Log(0.3)), 12);
            Assert.Equal(1 / 2.5, frechet.marginalTransform(2.5), 12);
            // outside the support the density sees 0 or infinity
            Assert.Equal(double.PositiveInfinity, frechet.marginalTransform(-1.0));
            // A shape of -0.5 bounds the support above at 0 - 1/(-0.5) = 2, so x = 3 lies outside
            // it.
            Assert.Equal(0.0, new GeneralizedEVD(0.0, 1.0, -0.5).marginalTransform(3.0));
        }

        [Fact]
        public void NonlinearFitIsCheckedForEvt()
        {
            AssertRefused(() => new NonlinearFit());
            AssertRefused(() => NonlinearFit.computeWeights(new[] { 0.1 }, new[] { 0.05 }));
        }

        /// <summary>
        /// The weighted RSS of the log ACER model at a vector (q, b, a, c), as NonlinearFit
        /// minimizes it.
        /// </summary>
        private sealed class WeightedRssLoss : AbstractRealScalarFunction
        {
            private readonly double[] eta, logEpsilon, weights;

            /// <summary>
            /// The three arrays are kept by reference, not copied.
            /// </summary>
            public WeightedRssLoss(double[] eta, double[] logEpsilon, double[] weights) : base(4)
            {
                this.eta = eta;
                this.logEpsilon = logEpsilon;
                this.weights = weights;
            }

            public override object evaluate(object x)
            {
                // x holds (q, b, a, c) in that order, with length 4 as given to the base.
                ACERFunction.ACERParameter p = new ACERFunction.ACERParameter(((Vector)x).toArray());
                return java.lang.Double.valueOf(new WeightedRSS(new ACERLogFunction(p)).value(eta, logEpsilon, weights));
            }
        }

        [Fact]
        public void LinearFitStartsAndTheWeightedRssIsMinimizedUnderTheConstraints()
        {
            // levels above the tail marker 1 of an ACER q exp(-a (eta - b)^c) with q = 0.8,
            // b = 0.8, a = 1.2, c = 1.5; the lowest level of all is 0.5
            double[] eta = { 1.25, 1.5, 1.75, 2.0, 2.25, 2.5, 2.75, 3.0 };
            double[] epsilon = new double[eta.Length];
            double[] logEpsilon = new double[eta.Length];
            double[] weights = new double[eta.Length];
            for (int i = 0; i < eta.Length; ++i)
            {
                // log epsilon = log q - a (eta - b)^c with no noise, so the true parameters are an
                // exact minimizer with RSS 0.
                logEpsilon[i] = Math.Log(0.8) - 1.2 * Math.Pow(eta[i] - 0.8, 1.5);
                epsilon[i] = Math.Exp(logEpsilon[i]);
                // Equal weights that sum to 1.
                weights[i] = 1.0 / eta.Length;
            }

            // with c = 1 and b the mean of the peaks the linear fit is exact on a straight line
            double[] line = new double[eta.Length];
            for (int i = 0; i < eta.Length; ++i)
            {
                // The log of this is linear in eta, with q = 0.5, b = 0.6, a = 2 and c = 1.
                line[i] = 0.5 * Math.Exp(-2.0 * (eta[i] - 0.6));
            }
            // The third argument of fit comes back as b.
            ACERFunction.ACERParameter exact = new LinearFit().fit(eta, line, 0.6);
            Assert.Equal(new[] { 0.5, 0.6, 2.0, 1.0 }, new[] { exact.q(), exact.b(), exact.a(), exact.c() }, new Tolerance(1e-10));

            ACERFunction.ACERParameter initial = new LinearFit().fit(eta, epsilon, 0.6);
            // On the c = 1.5 data the c = 1 fit leaves an RSS above 1e-4, so the constrained
            // search has work to do.
            Assert.True(new WeightedRSS(new ACERLogFunction(initial)).value(eta, logEpsilon, weights) > 1e-4);

            // NonlinearFit's loss, constraints (q >= 0, 0.5 <= b <= 1, a >= 0, 0 <= c <= 5),
            // minimizer and start
            WeightedRssLoss loss = new WeightedRssLoss(eta, logEpsilon, weights);
            GeneralGreaterThanConstraints constraints = new GeneralGreaterThanConstraints(
                new FirstParameterFunction(null, 4), new SecondParameterGapFunction(null, 4, 0.5), new ThirdParameterFunction(null, 4),
                new LastParameterFunction(null, 4), new ThresholdGapFunction(null, 4, 1.0), new UpperBoundFunction(null, 4));
            // int.MaxValue puts no real cap on iterations; the two 1e-8 tolerances end the search.
            // The start is raised to the lower bounds q, a, c >= 0 and b >= 0.5 wherever the
            // linear fit falls below them.
            Vector minimum = (Vector)new SQPActiveSetOnlyInequalityConstraintMinimizer(1e-8, 1e-8, int.MaxValue).solve(loss, constraints)
                .search(new DenseVector(Math.Max(initial.q(), 0), Math.Max(initial.b(), 0.5), Math.Max(initial.a(), 0), Math.Max(initial.c(), 0)));
            Assert.Equal(new[] { 0.8, 0.8, 1.2, 1.5 }, minimum.toArray(), new Tolerance(1e-3));
        }

        /// <summary>
        /// Equality within a tolerance is not transitive, so GetHashCode returns the same value for
        /// every double; any other hash could split values that count as equal.
        /// </summary>
        private sealed class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            private readonly double tolerance;

            public Tolerance(double tolerance)
            {
                this.tolerance = tolerance;
            }

            public bool Equals(double x, double y)
            {
                return Math.Abs(x - y) <= tolerance;
            }

            public int GetHashCode(double x)
            {
                return 0;
            }
        }
    }
}
