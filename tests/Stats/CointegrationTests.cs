using System;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.stats.cointegration;
using com.dortalix.jalrelor.stats.random.rng.univariate.normal;
using Xunit;
using Test = com.dortalix.jalrelor.stats.cointegration.JohansenAsymptoticDistribution.Test;
using TrendType = com.dortalix.jalrelor.stats.cointegration.JohansenAsymptoticDistribution.TrendType;

namespace jalrelor.Tests.Stats
{
    public class CointegrationTests
    {
        [Fact]
        public void JohansenTestFindsTheOneCointegratingRelation()
        {
            // two independent random walks and a third series tied to them:
            // y3 - y1 + 2 y2 is stationary, so the rank is 1
            NormalRNG z = new NormalRNG(0.0, 1.0);
            z.seed(11);
            double[][] y = new double[400][];
            double x1 = 0.0, x2 = 0.0;
            for (int t = 0; t < y.Length; t++)
            {
                x1 += z.nextDouble();
                x2 += z.nextDouble();
                y[t] = new[] { x1, x2, x1 - 2 * x2 + z.nextDouble() };
            }
            CointegrationMLE mle = new CointegrationMLE(new DenseMatrix(y), TrendType.NO_CONSTANT, 2);
            Assert.Equal(398, mle.n());
            double[] lambda = mle.getEigenvalues().toArray();
            Assert.Equal(3, lambda.Length);

            JohansenTest trace = new JohansenTest(Test.TRACE, TrendType.NO_CONSTANT, 3);
            JohansenTest eigen = new JohansenTest(Test.EIGEN, TrendType.NO_CONSTANT, 3);
            double[] traceStats = trace.getStats(mle).toArray();
            double[] eigenStats = eigen.getStats(mle).toArray();
            for (int r = 0; r < 3; r++)
            {
                double sum = 0.0;
                for (int i = r; i < 3; i++) sum += -398 * Math.Log(1 - lambda[i]);
                Assert.Equal(sum, traceStats[r], 1e-9);
                Assert.Equal(-398 * Math.Log(1 - lambda[r]), eigenStats[r], 1e-9);
            }
            Assert.Equal(1, trace.SelectRank(mle, 0.05));
            Assert.Equal(1, eigen.SelectRank(mle, 0.05));
        }

        [Fact]
        public void SimulatedQuantilesMatchTheTabledCriticalValues()
        {
            // 95% critical values of the trace statistic for 2 series: 12.3 with no deterministic
            // terms, 20.3 with a restricted constant, 15.5 with a constant, 25.9 with a restricted
            // trend (walks of 400 steps fall a little short of these limits); one series with a
            // constant gives chi-square(1), 3.84
            Assert.Equal(12.3, new JohansenAsymptoticDistribution(Test.TRACE, TrendType.NO_CONSTANT, 2, 4000, 400, 1).quantile(0.95), 0.8);
            Assert.Equal(20.3, new JohansenAsymptoticDistribution(Test.TRACE, TrendType.RESTRICTED_CONSTANT, 2, 4000, 400, 1).quantile(0.95), 0.8);
            Assert.Equal(15.5, new JohansenAsymptoticDistribution(Test.TRACE, TrendType.CONSTANT, 2, 4000, 400, 1).quantile(0.95), 0.8);
            Assert.Equal(25.9, new JohansenAsymptoticDistribution(Test.TRACE, TrendType.RESTRICTED_TREND, 2, 4000, 400, 1).quantile(0.95), 0.8);
            Assert.Equal(3.84, new JohansenAsymptoticDistribution(Test.EIGEN, TrendType.CONSTANT, 1, 4000, 400, 1).quantile(0.95), 0.3);
        }
    }
}
