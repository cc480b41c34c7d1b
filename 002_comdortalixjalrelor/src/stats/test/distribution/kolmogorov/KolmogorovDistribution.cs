using System;


namespace com.dortalix.jalrelor.stats.test.distribution.kolmogorov
{
    using Summation = com.dortalix.jalrelor.analysis.sequence.Summation;
    using Term = com.dortalix.jalrelor.analysis.sequence.Summation.Term;
    using Constants = com.dortalix.jalrelor.misc.Constants;
    using Package = com.dortalix.jalrelor.misc.license.Package;
    using Pow = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.Pow;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using ProbabilityDistribution = com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution;


    public class KolmogorovDistribution : object, ProbabilityDistribution
    {
        private readonly bool rightTailApproximation;
        private readonly int bigN;
        private readonly int n;

        public KolmogorovDistribution(int n, int bigN, bool rightTailApproximation)
        {
            this.n = n;
            this.bigN = bigN;
            this.rightTailApproximation = rightTailApproximation;
        }

        public KolmogorovDistribution(int n) :
            this(n, 16000, true)
        {
        }

        [Obsolete]
        public virtual double density(double x)
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        public virtual double cdf(double d)
        {
            double t;
            if (rightTailApproximation)
            {
                t = (double)n * d * d;
                // Right-tail shortcut: used when n*d^2 is large (above 7.24, or above 3.76 once n
                // exceeds 99). There the CDF is close to 1, and a two-term exponential in t, with
                // n-dependent coefficients, replaces the matrix power.
                if (t > 7.2400000000000002 || t > 3.7599999999999998 && n > 99)
                    return 1.0 - 2.0 * Math.Exp(-(2.0000710000000001 + 0.33100000000000002 / Math.Sqrt((double)n) + 1.4090000000000001 / (double)n) * t);
            }
            // Above bigN (16000 by default), sqrt(n)*d is passed to the limiting series in place
            // of the exact matrix method.
            if (n > bigN)
            {
                t = Math.Sqrt((double)n) * d;
                return KolmogorovDistribution.asymptoticCDF(t);
            }
            // k = floor(n*d) + 1 and h = k - n*d, so h lies in (0, 1]. For example, n = 10 and d =
            // 0.25 give k = 3, m = 5 and h = 0.5. The matrix order m grows with n*d, which is why
            // large n is handed to the asymptotic series.
            int k = (int)((double)n * d) + 1;
            int m = 2 * k - 1;
            double h = (double)k - (double)n * d;
            DenseMatrix denseMatrix = new DenseMatrix(m, m);
            // Builds the lower-Hessenberg 0/1 pattern: entries more than one place above the
            // diagonal are zero and all others start at one.
            for (int index1 = 1; index1 <= m; ++index1)
            {
                for (int index2 = 1; index2 <= m; ++index2)
                {
                    if (index2 >= index1 + 2)
                        denseMatrix.set(index1, index2, 0);
                    else
                        denseMatrix.set(index1, index2, 1);
                }
            }
            // First column and last row get 1 - h^i. They are filled walking in opposite
            // directions, so cell (m,1) is written twice with the same value 1 - h^m.
            for (int index = 1; index <= m; ++index)
            {
                denseMatrix.set(index, 1, 1.0 - Math.Pow(h, (double)index));
                denseMatrix.set(m, m - index + 1, 1.0 - Math.Pow(h, (double)index));
            }
            // Corner correction at (m,1): subtract h^m, and add (2h-1)^m only when 2h > 1. For h
            // <= 0.5 that extra term is zero.
            denseMatrix.set(m, 1, denseMatrix.get(m, 1) - Math.Pow(h, (double)m) + (2.0 * h - 1.0 <= 0.0 ? 0.0 : Math.Pow(2.0 * h - 1.0, (double)m)));
            double value;
            // Divides each nonzero entry (i,j) by (i-j+1)!. Entries on the superdiagonal give a
            // count of 0, so they are left as they are.
            for (int index1 = 1; index1 <= m; ++index1)
            {
                for (int index2 = 1; index2 <= m; ++index2)
                {
                    if (index2 < index1 + 2)
                    {
                        value = denseMatrix.get(index1, index2);
                        for (int index3 = 1; index3 <= index1 - index2 + 1; ++index3)
                            value /= (double)index3;
                        denseMatrix.set(index1, index2, value);
                    }
                }
            }
            // Raises the m-by-m matrix to the n-th power; the result is carried as a matrix B()
            // times base() raised to scale(), so entries that would overflow a double stay
            // representable.
            Pow pow = new Pow(denseMatrix, n, 1E+140);
            int exponent = pow.scale();
            // The (k,k) entry of H^n, times n!/n^n, gives the cumulative probability; the loop
            // below applies n!/n^n one factor (index/n) at a time.
            double diagonal = pow.B().get(k, k);
            double threshold = 1.0 / pow.@base();
            double result = diagonal;
            // Each factor index/n is at most 1, so the product only shrinks. When it falls below
            // 1/base it is scaled back up by base and the exponent is lowered by one, which keeps
            // it away from underflow.
            for (int index = 1; index <= n; ++index)
            {
                result *= (double)index / (double)n;
                if (result < threshold)
                {
                    result *= pow.@base();
                    --exponent;
                }
            }
            // Applies the scaling collected above. The exponent may be negative here, so the final
            // power can underflow to zero for very small probabilities.
            double probability = result * Math.Pow(pow.@base(), (double)exponent);
            return probability;
        }

        static KolmogorovDistribution()
        {
            Package.validate("STATS");
        }

        [Obsolete]
        public virtual double median()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double kurtosis()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double entropy()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double variance()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double mean()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double moment(double x)
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double quantile(double u)
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        [Obsolete]
        public virtual double skew()
        {
            string message = "Not supported yet.";
            throw new java.lang.UnsupportedOperationException(message);
        }

        /// <summary>
        /// Limiting distribution function as a series, sqrt(2*pi)/x times the sum over k of
        /// exp(-(2k-1)^2*pi^2/(8x^2)), summed to a 1e-15 tolerance. x must be nonzero.
        /// </summary>
        public static double asymptoticCDF(double x)
        {
            Summation summation = new Summation(new KolmogorovTerm(x), 1.0E-15);
            double sum = (double)summation.sumToInfinity(1);
            sum *= Constants.SQRT_2PI / x;
            return sum;
        }
    }
}


namespace com.dortalix.jalrelor.stats.test.distribution.kolmogorov
{
    using Term = com.dortalix.jalrelor.analysis.sequence.Summation.Term;

    internal sealed class KolmogorovTerm : object, Term
    {
        internal double scale;

        public double evaluate(double k)
        {
            // Term k of the series, with x kept in scale. Small x makes the terms decay slowly, so
            // more terms are needed.
            double t = ((2.0 * k - 1.0) * 3.1415926535897931 / this.scale);
            return Math.Exp(-t * t / 8.0);
        }

        internal KolmogorovTerm(double x)
        {
            this.scale = x;
        }
    }
}


namespace com.dortalix.jalrelor.stats.test.distribution
{
    using PartialFunction = com.dortalix.jalrelor.analysis.function.tuple.PartialFunction;
    using LinearInterpolator = com.dortalix.jalrelor.analysis.curvefit.interpolation.LinearInterpolator;
    using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;


    public class CramerVonMises2Samples : HypothesisTest
    {
        private double statistic;
        private int n1;
        private int n2;
        private static LinearInterpolator interpolator;
        private static readonly double[] probabilities;
        private static readonly double[] quantiles;

        static CramerVonMises2Samples()
        {
            quantiles = new double[] { 
        0.0f, 0.0248, 0.02878, 0.03177, 0.0343, 0.03656, 0.03865, 0.04061, 0.04247, 
        0.04427, 0.04601, 0.04772, 0.04939, 0.05103, 0.05265, 0.05426, 0.05586, 0.05746, 0.05904, 
        0.06063, 0.06222, 0.06381, 0.06541, 0.06702, 0.06863, 0.07025, 0.07189, 0.07354, 0.07521, 
        0.0769, 0.0786, 0.08032, 0.08206, 0.08383, 0.08562, 0.08744, 0.08928, 0.09115, 0.09306, 
        0.09499, 0.09696, 0.09896, 0.101, 0.10308, 0.1052, 0.10736, 0.10956, 0.11182, 0.11412, 
        0.11647, 0.11888, 0.12134, 0.12387, 0.12646, 0.12911, 0.13183, 0.13463, 0.13751, 0.14046, 
        0.1435, 0.14663, 0.14986, 0.15319, 0.15663, 0.16018, 0.16385, 0.16765, 0.17159, 0.17568, 
        0.17992, 0.18433, 0.18892, 0.19371, 0.1987, 0.20392, 0.20939, 0.21512, 0.22114, 0.22748, 
        0.23417, 0.24124, 0.24874, 0.2567, 0.2652, 0.27429, 0.28406, 0.2946, 0.30603, 0.31849, 
        0.33217, 0.3473, 0.36421, 0.38331, 0.4052, 0.43077, 0.46136, 0.49929, 0.54885, 0.61981, 
        0.74346, 1.16786
    };
            probabilities = new double[101];
        }


        public CramerVonMises2Samples(double[] x1, double[] x2) :
            base(new double[0][])
        {
            // The statics are rebuilt on every construction: probabilities steps by 0.01 from 0 to
            // 0.99, then 0.999 sits beside the last quantile. All instances share the one
            // interpolator.
            probabilities[0] = 0.0;
            for (int index = 0; index < 99; ++index)
                probabilities[index + 1] = probabilities[index] + 0.01;
            probabilities[100] = 0.999;
            PartialFunction partialFunction = new PartialFunction(quantiles, probabilities);
            interpolator = new LinearInterpolator(partialFunction);
            n1 = x1.Length;
            n2 = x2.Length;
            int total = n1 + n2;
            double[] values = new double[total];
            int[] labels = new int[total];
            for (int index = 0; index < n1; ++index)
            {
                values[index] = x1[index];
                labels[index] = 1;
            }
            for (int index = 0; index < n2; ++index)
            {
                values[index + n1] = x2[index];
                labels[index + n1] = 2;
            }
            // shellsort returns a 1-based permutation, hence the "- 1" used when looking up
            // labels.
            int[] order = DoubleUtils.shellsort(values);
            double sum1 = 0.0;
            double sum2 = 0.0;
            int rank1 = 0;
            int rank2 = 0;
            // For each sample, (overall rank - rank within the sample)^2 is summed over its
            // elements. These sums give the rank form of the two-sample statistic, normalised by
            // n1*n2 and the total count.
            for (int index = 1; index <= values.Length; ++index)
            {
                if (labels[order[index - 1] - 1] == 1)
                {
                    ++rank1;
                    sum1 += (double)(index - rank1) * (index - rank1);
                }
                else
                {
                    ++rank2;
                    sum2 += (double)(index - rank2) * (index - rank2);
                }
            }
            double u = (double)n1 * sum1 + (double)n2 * sum2;
            statistic = (u / (double)n1 / (double)n2 - (4.0 * (double)n1 * (double)n2 - 1.0) / 6.0) / (double)total;
        }

        public override double statistics()
        {
            return statistic;
        }

        public override double pValue()
        {
            int total = n1 + n2;
            // Standardises the statistic with its finite-sample mean and variance, then rescales
            // to the limiting distribution's mean of 1/6 so the single table can be used for every
            // n1, n2.
            double mean = 0.16666666666666666 + 0.16666666666666666 / (double)total;
            double variance = 0.022222222222222223 * (double)(total + 1) / (double)total / (double)total * (4.0 * n1 * n2 * total - 3.0 * ((double)n1 * n1 + (double)n2 * n2) - 2.0 * n1 * n2) / (4.0 * n1 * n2);
            double z = (statistic - mean) / Math.Sqrt(45.0 * variance) + 0.16666666666666666;
            double p = 1.0 - interpolator.evaluate(z);
            // Outside the tabulated range the interpolated value is replaced: above the largest
            // quantile p is 0, and below the smallest it is 1.
            if (z > quantiles[quantiles.Length - 1])
                p = 0.0;
            else if (z < quantiles[0])
                p = 1.0;
            return p;
        }

        public override string getNullHypothesis()
        {
            return "the two samples are drawn from the same distribution";
        }

        public override string getAlternativeHypothesis()
        {
            return "the two samples are not drawn from the same distribution";
        }
    }
}


namespace com.dortalix.jalrelor.stats.test.distribution
{
    using Math = java.lang.Math;
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using ImmutableVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.ImmutableVector;
    using LMProblem = com.dortalix.jalrelor.stats.regression.linear.LMProblem;
    using OLSRegression = com.dortalix.jalrelor.stats.regression.linear.ols.OLSRegression;
    using DoubleArrayMath = com.dortalix.jalrelor.number.doublearray.DoubleArrayMath;

    /// <summary>
    /// Turns a k-sample statistic into a p-value from the tabulated critical values. The first row
    /// of the table holds the values of m, with 1e6 standing in for the limit; each later row
    /// matches one significance level.
    /// </summary>
    public class AndersonDarlingPValue : object
    {
        private Vector beta;
        private readonly double[] significanceLevels;
        private double maxLogit;
        private double maxCriticalValue;
        private double minLogit;
        private readonly double[][] criticalValueTable;
        private double minCriticalValue;

        public AndersonDarlingPValue(int m)
        {
            criticalValueTable = new double[][] { new double[8] { 1.0, 2.0, 3.0, 4.0, 6.0, 8.0, 10.0, 1E+06 }, new double[8] { 0.326, 0.449, 0.498, 0.525, 0.557, 0.576, 0.59, 0.674 }, new double[8] { 1.225, 1.309, 1.324, 1.329, 1.332, 1.33, 1.329, 1.282 }, new double[8] { 1.96, 1.945, 1.915, 1.894, 1.859, 1.839, 1.823, 1.645 }, new double[8] { 2.719, 2.576, 2.493, 2.438, 2.365, 2.318, 2.284, 1.96 }, new double[8] { 3.752, 3.414, 3.246, 3.139, 3.005, 2.92, 2.862, 2.326 } };
            significanceLevels = new double[5] { 0.25, 0.1, 0.05, 0.025, 0.01 };
            double[] sampleSizes = criticalValueTable[0];
            int sizeCount = sampleSizes.Length;
            int levelCount = significanceLevels.Length;
            double[] criticalValues = new double[levelCount];
            // For each level, fits critical value ~ 1/sqrt(m) + 1/m plus an intercept across the
            // table columns, then evaluates the fit at this instance's m. The intercept appears as
            // coefficient 3.
            for (int index = 0; index < 5; ++index)
            {
                DenseVector denseVector = new DenseVector(criticalValueTable[index + 1]);
                DenseMatrix denseMatrix = new DenseMatrix(sizeCount, 2);
                for (int index1 = 0; index1 < sizeCount; ++index1)
                {
                    double x = 1.0 / Math.sqrt(sampleSizes[index1]);
                    denseMatrix.set(index1 + 1, 1, x);
                    denseMatrix.set(index1 + 1, 2, x * x);
                }
                LMProblem lmProblem = new LMProblem((Vector)denseVector, (Matrix)denseMatrix);
                ImmutableVector betaHat = new OLSRegression(lmProblem).beta().betaHat();
                double y = 1.0 / Math.sqrt((double)m);
                criticalValues[index] = betaHat.get(1) * y + betaHat.get(2) * y * y + betaHat.get(3);
            }
            // Fits logit(alpha) as a quadratic in the critical value. Larger critical values go
            // with smaller alpha, so the largest critical value is paired with the smallest logit.
            double[] logits = new double[significanceLevels.Length];
            for (int index = 0; index < significanceLevels.Length; ++index)
                logits[index] = Math.log(significanceLevels[index] / (1.0 - significanceLevels[index]));
            DenseVector denseVector1 = new DenseVector(logits);
            DenseMatrix denseMatrix1 = new DenseMatrix(levelCount, 2);
            for (int index = 0; index < levelCount; ++index)
            {
                denseMatrix1.set(index + 1, 1, criticalValues[index]);
                denseMatrix1.set(index + 1, 2, criticalValues[index] * criticalValues[index]);
            }
            LMProblem lmProblem1 = new LMProblem((Vector)denseVector1, (Matrix)denseMatrix1);
            beta = new OLSRegression(lmProblem1).beta().betaHat();
            maxCriticalValue = DoubleArrayMath.max(criticalValues);
            minCriticalValue = DoubleArrayMath.min(criticalValues);
            maxLogit = DoubleArrayMath.max(logits);
            minLogit = DoubleArrayMath.min(logits);
        }

        public virtual double alpha(double tm)
        {
            double logit = 0.0;
            // Outside the fitted range the logit is extended linearly using the quadratic's slope
            // at the nearer end: the maximum critical value with the minimum logit, and the
            // reverse at the other end.
            if (tm <= maxCriticalValue && tm >= minCriticalValue)
                logit = beta.get(1) * tm + beta.get(2) * tm * tm + beta.get(3);
            else if (tm > maxCriticalValue)
                logit = (minLogit + (tm - maxCriticalValue) * (beta.get(1) + 2.0 * beta.get(2) * maxCriticalValue));
            else if (tm < minCriticalValue)
                logit = (maxLogit + (tm - minCriticalValue) * (beta.get(1) + 2.0 * beta.get(2) * minCriticalValue));
            double probability = Math.exp(logit) / (1.0 + Math.exp(logit));
            return probability;
        }
    }
}
