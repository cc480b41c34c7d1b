using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.vector.doubles;
using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
using com.dortalix.jalrelor.analysis.sequence;
using com.dortalix.jalrelor.misc;
using com.dortalix.jalrelor.stats.regression.linear;
using com.dortalix.jalrelor.stats.regression.linear.ols;
using com.dortalix.jalrelor.stats.test.distribution;
using com.dortalix.jalrelor.stats.test.distribution.kolmogorov;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class GoodnessOfFitTests
    {
        [Fact]
        public void KolmogorovLimitingSeries()
        {
            // KolmogorovDistribution.asymptoticCDF behind the class's check, summed as it sums:
            // K(1) = 0.7300003, K(1.36) = 0.9505
            Assert.Equal(0.730000328322645479, new Summation(new KolmogorovTerm(1.0), 1e-15).sumToInfinity(1) * Constants.SQRT_2PI / 1.0, 13);
            Assert.Equal(0.950514123244622090, new Summation(new KolmogorovTerm(1.36), 1e-15).sumToInfinity(1) * Constants.SQRT_2PI / 1.36, 13);
            Assert.Equal(0.0360547563351249056, new Summation(new KolmogorovTerm(0.5), 1e-15).sumToInfinity(1) * Constants.SQRT_2PI / 0.5, 13);
        }

        [Fact]
        public void CramerVonMisesOfTwoSamples()
        {
            double[] a = { 0.3, 1.7, 2.2, 4.1, 5.0, 6.6, 7.2, 8.9 };
            double[] b = { 1.1, 2.9, 3.3, 3.8, 4.4, 9.5, 10.2, 11.0, 12.5, 13.1 };
            // n = 8 and m = 10, with no value shared between the samples.
            CramerVonMises2Samples test = new CramerVonMises2Samples(a, b);
            // n m / (n + m)^2 times the sum of the squared differences of the two empirical cdfs
            Assert.Equal(0.229629629629629669, test.statistics(), 12);
            Assert.Equal(0.228369261773488112, test.pValue(), 12);
            CramerVonMises2Samples apart = new CramerVonMises2Samples(new[] { 1.0, 2.0, 3.0 }, new[] { 4.0, 5.0, 6.0 });
            // n = m = 3 and fully apart. Over the pooled points the cdf differences are 1/3, 2/3,
            // 1, 2/3, 1/3 and 0, whose squares sum to 19/9; times 9/36 this gives 19/36.
            Assert.Equal(19.0 / 36.0, apart.statistics(), 12);
            Assert.Equal(0.0308512631808123854, apart.pValue(), 12);
            // beyond the table's last quantile the p-value is 0
            double[] low = new double[10], high = new double[10];
            for (int i = 0; i < 10; ++i)
            {
                low[i] = i;
                high[i] = 10 + i;
            }
            // 0..9 against 10..19: fully apart, with n = m = 10.
            Assert.Equal(0.0, new CramerVonMises2Samples(low, high).pValue());
        }

        [Fact]
        public void OrdinaryLeastSquaresPutsTheInterceptLast()
        {
            // y = 2 x1 - 3 x2 + 5 exactly
            DenseMatrix X = new DenseMatrix(new double[][] { new[] { 1.0, 0.0 }, new[] { 0.0, 1.0 }, new[] { 2.0, 1.0 }, new[] { 3.0, 5.0 }, new[] { -1.0, 2.0 } });
            DenseVector y = new DenseVector(7.0, 2.0, 6.0, -4.0, -3.0);
            ImmutableVector beta = new OLSRegression(new LMProblem(y, X)).beta().betaHat();
            Assert.Equal(3, beta.size());
            Assert.Equal(2.0, beta.get(1), 10);
            Assert.Equal(-3.0, beta.get(2), 10);
            Assert.Equal(5.0, beta.get(3), 10);
        }

        [Fact]
        public void AndersonDarlingPValueOfAStatistic()
        {
            AndersonDarlingPValue one = new AndersonDarlingPValue(1);
            Assert.Equal(0.129006139685346037, one.alpha(1.0), 9);
            Assert.Equal(0.0479340715497846306, one.alpha(2.0), 9);
            // beyond the fitted critical values the logit goes on along the end slopes
            Assert.Equal(0.00368766028892121564, one.alpha(5.0), 9);
            Assert.Equal(0.305125616433984425, one.alpha(0.1), 9);
            Assert.Equal(0.0450788360456560749, new AndersonDarlingPValue(3).alpha(2.0), 9);
        }
    }
}
