using System;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense;
using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
using com.dortalix.jalrelor.misc.license;
using com.dortalix.jalrelor.stats.covarianceselection;
using Xunit;

namespace jalrelor.Tests.Stats
{
    public class CovarianceSelectionTests
    {
        /// <summary>
        /// Symmetric, and each diagonal entry exceeds the sum of the rest of its row (4 &gt; 2.0, 3
        /// &gt; 2.2, 2 &gt; 1.9, 1.5 &gt; 1.1), so S is positive definite and has an inverse.
        /// </summary>
        private static readonly DenseMatrix S = new DenseMatrix(new double[][]
        {
            new[] { 4.0, 1.2, 0.5, 0.3 },
            new[] { 1.2, 3.0, 0.8, 0.2 },
            new[] { 0.5, 0.8, 2.0, 0.6 },
            new[] { 0.3, 0.2, 0.6, 1.5 },
        });

        /// <summary>
        /// Indices are 1-based and run over the shape of expected; the tolerance is absolute and
        /// applies to each entry.
        /// </summary>
        private static void AssertClose(Matrix expected, Matrix actual, double tolerance)
        {
            for (int i = 1; i <= expected.nRows(); i++)
                for (int j = 1; j <= expected.nCols(); j++)
                    Assert.Equal(expected.get(i, j), actual.get(i, j), tolerance);
        }

        [Fact]
        public void WithoutPenaltyBothGiveBackTheMatrixAndItsInverse()
        {
            // With a penalty of 0 nothing is shrunk, so the estimate is S itself and its inverse
            // is that of S.
            CovarianceSelectionProblem problem = new CovarianceSelectionProblem(S, 0.0);
            Matrix inverse = new Inverse(S);

            CovarianceSelectionLASSO lasso = new CovarianceSelectionLASSO(problem, 1e-10);
            AssertClose(S, lasso.getEstimatedCovarianceMatrix(), 1e-8);
            AssertClose(inverse, lasso.getInverseEstimatedCovarianceMatrix(), 1e-8);

            // GLASSOFAST is given the same 1e-10 as the LASSO, but its results are checked only to
            // 1e-4.
            CovarianceSelectionGLASSOFAST glasso = new CovarianceSelectionGLASSOFAST(problem, 1e-10);
            AssertClose(S, glasso.getEstimatedCovarianceMatrix(), 1e-4);
            AssertClose(inverse, glasso.getInverseEstimatedCovarianceMatrix(), 1e-4);
            // asked again, the inverse is the same
            AssertClose(inverse, glasso.getInverseEstimatedCovarianceMatrix(), 1e-4);

            // the constructor that takes its tolerance from PrecisionUtils meets its BASIC check
            Assert.IsAssignableFrom<LicenseError>(Assert.Throws<TypeInitializationException>(() => new CovarianceSelectionGLASSOFAST(problem)).InnerException);
        }

        [Fact]
        public void WithAPenaltyTheEstimateKeepsWithinItOfTheSampleCovariance()
        {
            // an off-diagonal entry of the estimate stays within t of S, and reaches the bound
            // wherever the estimated inverse is not 0; the small entries of S are cut to zeros
            // of the inverse
            double t = 0.3;
            CovarianceSelectionProblem problem = new CovarianceSelectionProblem(S, t);
            CovarianceSelectionLASSO lasso = new CovarianceSelectionLASSO(problem, 1e-10);
            CovarianceSelectionGLASSOFAST glasso = new CovarianceSelectionGLASSOFAST(problem, 1e-10);
            foreach ((Matrix W, Matrix inverse, double tolerance) in new[]
            {
                (lasso.getEstimatedCovarianceMatrix(), lasso.getInverseEstimatedCovarianceMatrix(), 1e-6),
                (glasso.getEstimatedCovarianceMatrix(), glasso.getInverseEstimatedCovarianceMatrix(), 1e-4),
            })
            {
                // W times its returned inverse is the identity, so the two results agree with each
                // other.
                AssertClose(new DenseMatrix(4, 4).ONE(), W.multiply(inverse), 1e-4);
                // Only the strict lower triangle is checked, since both matrices are symmetric.
                for (int i = 1; i <= 4; i++)
                    for (int j = 1; j < i; j++)
                    {
                        double gap = Math.Abs(W.get(i, j) - S.get(i, j));
                        Assert.True(gap <= t + tolerance);
                        if (Math.Abs(inverse.get(i, j)) > 1e-6)
                            Assert.Equal(t, gap, tolerance);
                    }
                // These are S(4,1) = 0.3 and S(4,2) = 0.2, neither above t = 0.3.
                Assert.Equal(0.0, inverse.get(4, 1), 1e-6);
                Assert.Equal(0.0, inverse.get(4, 2), 1e-6);
            }
        }

        [Fact]
        public void GlassoFastOfADiagonalMatrix()
        {
            // W is S plus the penalty on the diagonal, and its inverse the reciprocals
            DenseMatrix D = new DenseMatrix(new double[][] { new[] { 4.0, 0, 0 }, new[] { 0, 2.0, 0 }, new[] { 0, 0, 0.5 } });
            CovarianceSelectionGLASSOFAST glasso = new CovarianceSelectionGLASSOFAST(new CovarianceSelectionProblem(D, 0.5), 1e-10);
            DenseMatrix W = new DenseMatrix(new double[][] { new[] { 4.5, 0, 0 }, new[] { 0, 2.5, 0 }, new[] { 0, 0, 1.0 } });
            // Held to 1e-12, far tighter than the 1e-4 used for GLASSOFAST on S.
            AssertClose(W, glasso.getEstimatedCovarianceMatrix(), 1e-12);
            AssertClose(new Inverse(W), glasso.getInverseEstimatedCovarianceMatrix(), 1e-12);
        }
    }
}
