using System;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.stats.distribution.univariate;
using com.dortalix.jalrelor.stats.distribution.univariate.exponentialfamily;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class DistributionTests
    {
        [Fact]
        public void FDistributionCdfDensityQuantileAndMoments()
        {
            FDistribution F = new FDistribution(5.0, 12.0);
            Assert.Equal(0.738883234317460872, F.cdf(1.5), 10);
            Assert.Equal(0.292234717860640088, F.density(1.5), 12);
            Assert.Equal(3.10587523908412446, F.quantile(0.95), 8);
            // The quantile must round-trip through the cdf both in the body and in the lower tail.
            Assert.Equal(0.95, F.cdf(F.quantile(0.95)), 10);
            Assert.Equal(0.2, F.cdf(F.quantile(0.2)), 10);
            // The mean is d2/(d2 - 2) = 12/10. The variance is 2 d2^2 (d1 + d2 - 2) / [d1 (d2 -
            // 2)^2 (d2 - 4)] = 4320/4000 = 1.08.
            Assert.Equal(1.2, F.mean(), 12);
            Assert.Equal(1.08, F.variance(), 12);
            // The skew is (2 d1 + d2 - 2) sqrt(8 (d2 - 4)) / [(d2 - 6) sqrt(d1 (d1 + d2 - 2))] =
            // 20 * 8 / (6 sqrt 75).
            Assert.Equal(3.07920143567800408, F.skew(), 12);
            // at x = 0 the density is the limit: infinite for df1 < 2, 1 for df1 = 2, else 0
            Assert.Equal(0.0, F.density(0.0));
            Assert.Equal(1.0, new FDistribution(2.0, 4.0).density(0.0));
            Assert.True(double.IsPositiveInfinity(new FDistribution(1.0, 4.0).density(0.0)));
        }

        [Fact]
        public void FDistributionKurtosisIsTheExcessKurtosis()
        {
            // the excess kurtosis of F(d1, d2) is
            // 12 [d1 (5 d2 - 22)(d1 + d2 - 2) + (d2 - 4)(d2 - 2)^2] / [d1 (d2 - 6)(d2 - 8)(d1 + d2 - 2)],
            // 9.7792... for F(4, 20) and 24.333... for F(5, 12), as the fourth central moment of the
            // density over the squared variance, minus 3, also gives; it was 3 less
            Assert.Equal(144576.0 / 14784.0, new FDistribution(4.0, 20.0).kurtosis(), 10);
            Assert.Equal(73.0 / 3.0, new FDistribution(5.0, 12.0).kurtosis(), 10);
        }

        [Fact]
        public void FDistributionRefusesWhatItDoesNotHave()
        {
            // Each refusal sits on its moment's boundary: the mean needs d2 > 2, the variance d2 >
            // 4, the skew d2 > 6 and the kurtosis d2 > 8, and d2 = 8 here.
            FDistribution F = new FDistribution(3.0, 8.0);
            Assert.Throws<java.lang.UnsupportedOperationException>(() => F.kurtosis());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => new FDistribution(3.0, 6.0).skew());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => new FDistribution(3.0, 4.0).variance());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => new FDistribution(3.0, 2.0).mean());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => F.moment(0.1));
#pragma warning disable CS0618, CS0612
            Assert.Throws<java.lang.UnsupportedOperationException>(() => F.median());
            Assert.Throws<java.lang.UnsupportedOperationException>(() => F.entropy());
#pragma warning restore CS0618, CS0612
            Assert.Throws<java.lang.IllegalArgumentException>(() => new FDistribution(0.0, 4.0));
            // A negative x is refused rather than given a cdf of 0.
            Assert.Throws<java.lang.IllegalArgumentException>(() => F.cdf(-1.0));
        }

        [Fact]
        public void ExponentialFamilyOfTheNormalGivesTheNormalDensity()
        {
            NormalDistribution normal = new NormalDistribution(1.0, 2.0);
            // theta = (mu, sigma)
            ProbabilityDistribution two = new NormalOfExpFamily2().getDistribution(new DenseVector(1.0, 2.0));
            // sigma fixed at 2, theta = (mu)
            ProbabilityDistribution one = new NormalOfExpFamily1(2.0).getDistribution(new DenseVector(1.0));
            foreach (double x in new[] { -3.0, 0.0, 1.0, 2.5, 6.0 })
            {
                Assert.Equal(normal.density(x), two.density(x), 14);
                Assert.Equal(normal.density(x), one.density(x), 14);
            }
            // This is exp(-1/8) / (2 sqrt(2 pi)), the density at x = 2 for mu = 1 and sigma = 2.
            Assert.Equal(0.176032663382149739, two.density(2.0), 14);
        }

        [Fact]
        public void NormalCdfInTheTailsAndQuantile()
        {
            NormalDistribution standard = new NormalDistribution();
            Assert.Equal(0.617911422188952637, standard.cdf(0.3), 15);
            Assert.Equal(0.975002104851779566, standard.cdf(1.96), 15);
            // the lower tail keeps its relative precision
            Assert.Equal(1.0, standard.cdf(-5.0) / 2.86651571879193912e-7, 12);
            Assert.Equal(1.95996398454005386, standard.quantile(0.975), 12);
            Assert.Equal(-5.0, standard.quantile(2.86651571879193912e-7), 9);
            // The quantile scales as mu + sigma z.
            Assert.Equal(10.0 + 3.0 * 1.95996398454005386, new NormalDistribution(10.0, 3.0).quantile(0.975), 11);
        }
    }
}
