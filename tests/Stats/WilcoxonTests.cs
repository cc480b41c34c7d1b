using System;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.number.big;
using com.dortalix.jalrelor.stats.test.distribution.kolmogorov;
using com.dortalix.jalrelor.stats.test.rank.wilcoxon;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class WilcoxonTests
    {
        /// <summary>
        /// These constructors hit the licence check during type initialisation, so the failure
        /// arrives as a TypeInitializationException wrapping LicenseError.
        /// </summary>
        private static void AssertRefused(Func<object> job)
        {
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(job).InnerException);
        }

        [Fact]
        public void ExactDistributionsAreCheckedForStats()
        {
            AssertRefused(() => new WilcoxonSignedRankDistribution(5));
            AssertRefused(() => new WilcoxonRankSumDistribution(3, 4));
            AssertRefused(() => new KolmogorovDistribution(10));
            // with fewer than 50 observations the tests take the exact distribution
            double[] x = { 1.5, -0.5, 2.0, 3.5, 0.25 };
            double[] y = { 0.5, 1.0, -1.0, 2.0, 0.75 };
            AssertRefused(() => new WilcoxonSignedRank(x));
            AssertRefused(() => new WilcoxonSignedRank(x, y));
            AssertRefused(() => new WilcoxonRankSum(x, y));
        }

        [Fact]
        public void RankSumDistributionCountsArrangementsExactly()
        {
            // WilcoxonRankSumDistribution behind its check: the number of arrangements of m + n
            // ranks, beyond double's exact integers at 60 choose 30
            Assert.Equal(118264581564861424L, BigIntegerUtils.combination(60, 30).longValue());
            // 7 choose 3 = 35 is held exactly as a double.
            Assert.Equal(35.0, BigIntegerUtils.combination(7, 3).doubleValue());
            // Choosing none of 4 gives 1.
            Assert.Equal(1L, BigIntegerUtils.combination(4, 0).longValue());
        }

        [Fact]
        public void SignedRankOfOneLargeSampleTakesTheNormalApproximation()
        {
            // 60 observations, 3 of them equal to mu = 1 (dropped), many tied sizes
            double[] x = new double[60];
            for (int i = 1; i <= 60; ++i)
            {
                // Values lie in -9..13, so repeats give tied absolute differences. With 60
                // observations the count is not fewer than 50, and nothing is refused.
                x[i - 1] = (i * 37) % 23 - 9;
            }
            WilcoxonSignedRank test = new WilcoxonSignedRank(x, 1);
            // 57 ranks sum to 57 * 58 / 2 = 1653, with mean 826.5. 983.5 lies above that, so the
            // right tail is the small one.
            Assert.Equal(983.5, test.statistics(), 12);
            Assert.Equal(0.106125860255126608, test.rightOneSidedPvalue(), 12);
            // The two one-sided p-values sum to 1, and the two-sided one is twice the smaller.
            Assert.Equal(0.893874139744873392, test.leftOneSidedPvalue(), 12);
            Assert.Equal(0.212251720510253217, test.pValue(), 12);
        }

        [Fact]
        public void SignedRankOfPairedSamples()
        {
            double[] x = new double[30], y = new double[30];
            for (int i = 1; i <= 30; ++i)
            {
                // Halving keeps x in 0..11 and y in 0..8, which leaves ties among the differences.
                x[i - 1] = (i * 37) % 23 / 2.0;
                y[i - 1] = (i * 11) % 17 / 2.0;
            }
            WilcoxonSignedRank test = new WilcoxonSignedRank(x, y);
            // 27 nonzero differences
            Assert.Equal(254.0, test.statistics(), 12);
            Assert.Equal(0.0591881858570714217, test.rightOneSidedPvalue(), 12);
            // This is twice the right-sided value.
            Assert.Equal(0.118376371714142843, test.pValue(), 12);
        }

        [Fact]
        public void RankSumOfTwoLargeSamples()
        {
            double[] a = new double[30], b = new double[25];
            for (int i = 1; i <= 30; ++i)
            {
                a[i - 1] = (i * 37) % 23 / 2.0;
            }
            for (int i = 1; i <= 25; ++i)
            {
                b[i - 1] = (i * 13) % 19 / 2.0 + 1.0;
            }
            // a - 0.5 against b: rank sum 810.5, so U = 810.5 - 30 * 31 / 2
            WilcoxonRankSum test = new WilcoxonRankSum(a, b, 0.5);
            // The mean of U is 30 * 25 / 2 = 375, so 345.5 falls below it. The left tail is the
            // smaller, and the two-sided value doubles it.
            Assert.Equal(345.5, test.statistics(), 12);
            Assert.Equal(0.690983845674924724, test.rightOneSidedPvalue(), 12);
            Assert.Equal(0.309016154325075276, test.leftOneSidedPvalue(), 12);
            Assert.Equal(0.618032308650150553, test.pValue(), 12);
            // with the continuity correction U is moved by 1/2 towards the mean
            WilcoxonRankSum corrected = new WilcoxonRankSum(a, b, 0.5, false, true);
            // Each tail moves towards the mean separately, so these one-sided values sum to
            // slightly more than 1.
            Assert.Equal(0.693955059955371613, corrected.rightOneSidedPvalue(), 12);
            Assert.Equal(0.311999916498360038, corrected.leftOneSidedPvalue(), 12);
            Assert.Equal(0.623999832996720077, corrected.pValue(), 12);
        }
    }
}
