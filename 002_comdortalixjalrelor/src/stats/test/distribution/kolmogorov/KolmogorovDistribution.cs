/*
 * Computes the cumulative distribution function of a Kolmogorov statistic d for a given n, with
 * cdf choosing one of three paths: a closed-form right-tail expression, the series in
 * asymptoticCDF once n exceeds bigN, or an exact path that raises an m-by-m matrix to the n-th
 * power through Pow and rescales one diagonal entry. KolmogorovTerm supplies the series terms that
 * Summation adds up. The other distribution members only throw. The static constructor calls
 * Package.validate before the class is first used.
 */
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

        /// <summary>
        /// Defaults to bigN = 16000, with the right-tail shortcut turned on.
        /// </summary>
        public KolmogorovDistribution(int n) :
            this(n, 16000, true)
        {
        }

        /// <summary>
        /// Like median, kurtosis, entropy, variance, mean, moment, quantile and skew, this member
        /// always throws; only cdf and asymptoticCDF compute values.
        /// </summary>
        [Obsolete]
        public virtual double density(double x)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public virtual double cdf(double d)
        {
            double t;
            // With t = n·d², the shortcut is taken when t > 7.24, or when t > 3.76 and n > 99. For
            // example, n = 100 and d = 0.2 give t = 4, so the shortcut applies.
            if (rightTailApproximation)
            {
                t = (double)n * d * d;
                if (t > 7.2400000000000002 || t > 3.7599999999999998 && n > 99)
                    return 1.0 - 2.0 * Math.Exp(-(2.0000710000000001 + 0.33100000000000002 / Math.Sqrt((double)n) + 1.4090000000000001 / (double)n) * t);
            }
            // Uses the series with t = √n·d, so the matrix size no longer grows with n.
            if (n > bigN)
            {
                t = Math.Sqrt((double)n) * d;
                return KolmogorovDistribution.asymptoticCDF(t);
            }
            // For n = 10 and d = 0.25, n·d = 2.5, so k = 3, m = 5 and h = 0.5.
            int k = (int)((double)n * d) + 1;
            int m = 2 * k - 1;
            double h = (double)k - (double)n * d;
            DenseMatrix denseMatrix = new DenseMatrix(m, m);
            // The loops use indices 1..m. Entries with column ≥ row + 2 start at 0 and all others
            // start at 1.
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
            for (int index = 1; index <= m; ++index)
            {
                // Overwrites the first column and the last row with 1 − hⁱ. Both writes land on
                // the corner (m,1), leaving 1 − h^m there.
                denseMatrix.set(index, 1, 1.0 - Math.Pow(h, (double)index));
                denseMatrix.set(m, m - index + 1, 1.0 - Math.Pow(h, (double)index));
            }
            // The corner becomes 1 − 2h^m + (2h − 1)^m, where the last term counts only when 2h −
            // 1 > 0. With h = 0.5 and m = 5 that gives 1 − 0.0625 + 0 = 0.9375.
            denseMatrix.set(m, 1, denseMatrix.get(m, 1) - Math.Pow(h, (double)m) + (2.0 * h - 1.0 <= 0.0 ? 0.0 : Math.Pow(2.0 * h - 1.0, (double)m)));
            double value;
            for (int index1 = 1; index1 <= m; ++index1)
            {
                for (int index2 = 1; index2 <= m; ++index2)
                {
                    if (index2 < index1 + 2)
                    {
                        value = denseMatrix.get(index1, index2);
                        // Divides each entry on or below the superdiagonal by (row − col + 1)!. On
                        // the superdiagonal the loop does not run, so those entries stay
                        // unchanged.
                        for (int index3 = 1; index3 <= index1 - index2 + 1; ++index3)
                            value /= (double)index3;
                        denseMatrix.set(index1, index2, value);
                    }
                }
            }
            Pow pow = new Pow(denseMatrix, n, 1E+140);
            int exponent = pow.scale();
            double diagonal = pow.B().get(k, k);
            double threshold = 1.0 / pow.@base();
            double result = diagonal;
            // Multiplies by n!/nⁿ one factor (index/n) at a time. Whenever result falls below
            // 1/base, it is multiplied by base and exponent is lowered, so the value equals
            // result·base^exponent throughout.
            for (int index = 1; index <= n; ++index)
            {
                result *= (double)index / (double)n;
                if (result < threshold)
                {
                    result *= pow.@base();
                    --exponent;
                }
            }
            return result * Math.Pow(pow.@base(), (double)exponent);
        }

        static KolmogorovDistribution()
        {
            Package.validate("STATS");
        }

        [Obsolete]
        public virtual double median()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double kurtosis()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double entropy()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double variance()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double mean()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double moment(double x)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double quantile(double u)
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        public virtual double skew()
        {
            throw new java.lang.UnsupportedOperationException("Not supported yet.");
        }

        public static double asymptoticCDF(double x)
        {
            // Sums the terms from k = 1 with tolerance 1.0E-15, then multiplies the total by
            // Constants.SQRT_2PI / x.
            Summation summation = new Summation(new KolmogorovTerm(x), 1.0E-15);
            double sum = summation.sumToInfinity(1);
            sum *= Constants.SQRT_2PI / x;
            return sum;
        }
    }
}


namespace com.dortalix.jalrelor.stats.test.distribution.kolmogorov
{
    using Term = com.dortalix.jalrelor.analysis.sequence.Summation.Term;

    /// <summary>
    /// Term k is exp(−((2k − 1)π/x)²/8). With x = 1, term 1 is exp(−π²/8) ≈ 0.291.
    /// </summary>
    internal sealed class KolmogorovTerm : object, Term
    {
        internal double scale;

        public double evaluate(double k)
        {
            double t = ((2.0 * k - 1.0) * Math.PI / this.scale);
            return Math.Exp(-t * t / 8.0);
        }

        internal KolmogorovTerm(double x)
        {
            this.scale = x;
        }
    }
}
