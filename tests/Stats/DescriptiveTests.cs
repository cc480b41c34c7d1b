using System;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.descriptive.covariance;
using com.dortalix.jalrelor.stats.descriptive.moment;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class DescriptiveTests
    {
        [Fact]
        public void MeanMomentsKurtosisAndVarianceAreCheckedForBasic()
        {
            // The data never matter: the type initializer runs before any constructor body, so the
            // refusal comes first.
            double[] data = { 1.0, 2.0, 4.0, 7.0 };
            // Mean and Moments check BASIC themselves; Kurtosis and Variance reach the check
            // through Moments
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new Mean(data)).InnerException);
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new Moments(4, data)).InnerException);
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new Kurtosis(data)).InnerException);
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new Variance(data)).InnerException);
        }

        [Fact]
        public void SampleCovarianceOfTheColumns()
        {
            // each row an observation of (x, y); deviations from the means (3, 3) give
            // Sxx = 14, Syy = 10, Sxy = -5
            DenseMatrix A = new DenseMatrix(new double[][] { new[] { 1.0, 2.0 }, new[] { 2.0, 4.0 }, new[] { 3.0, 5.0 }, new[] { 6.0, 1.0 } });
            // The unbiased form divides by n - 1 = 3, giving 14/3, -5/3 and 10/3.
            SampleCovariance unbiased = new SampleCovariance(A);
            // The columns are the variables, so the result is 2 x 2, not 4 x 4.
            Assert.Equal(2, unbiased.nRows());
            Assert.Equal(2, unbiased.nCols());
            Assert.Equal(14.0 / 3.0, unbiased.get(1, 1), 12);
            Assert.Equal(-5.0 / 3.0, unbiased.get(1, 2), 12);
            Assert.Equal(-5.0 / 3.0, unbiased.get(2, 1), 12);
            Assert.Equal(10.0 / 3.0, unbiased.get(2, 2), 12);
            // With false the divisor is n = 4: 14/4 = 3.5, -5/4 = -1.25, 10/4 = 2.5.
            SampleCovariance biased = new SampleCovariance(A, false);
            Assert.Equal(3.5, biased.get(1, 1), 12);
            Assert.Equal(-1.25, biased.get(1, 2), 12);
            Assert.Equal(2.5, biased.get(2, 2), 12);
            // the data are left as they were
            Assert.Equal(1.0, A.get(1, 1));
        }
    }
}
