/*
 * Holds the exact null distribution of the signed-rank statistic. That statistic is the sum of a
 * subset of ranks 1..N in which each rank is included independently with probability 1/2. The
 * constructor fills pmf[n][k] for n up to N by a subset-count recurrence, then divides each row by
 * 2^n. cdf, the tails, quantile and density then read only row N, indexed by the sum itself with
 * no shift.
 */
using System;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.stats.distribution.univariate;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;

namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    [Implements(new string[] { "com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution" })]
    [SourceFile("il")]
    public class WilcoxonSignedRankDistribution : java.lang.Object, ProbabilityDistribution
    {
        [LineNumberTable(103)]
        private static int maxRankSum(int n)
        {
            // Returns the largest possible sum, with all ranks included: n = 4 gives 10.
            return n * (n + 1) / 2;
        }
        
        [LineNumberTable(new byte[] { 160, 67, 230, 103, 240, 60, 230, 74, 243, 58, 230, 21 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double cdf(double x)
        {
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (k > maxRankSum(N))
                {
                    break;
                }
                // x is compared as a double, so cdf(3.5) sums k = 0..3; density instead truncates
                // x.
                if ((double)k <= x)
                {
                    sum = sum + pmf[N][k];
                }
                ++k;
            }
            return sum;
        }
        
        [LineNumberTable(new byte[] { 160, 82, 230, 159, 111, 240, 160, 196, 230, 159, 141, 243, 159, 175, 230, 160, 186 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double rightOneSidedPvalue(double x)
        {
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (k > maxRankSum(N))
                {
                    break;
                }
                // The sum includes k equal to x, so this tail and cdf share the observed point.
                if ((double)k >= x)
                {
                    sum = sum + pmf[N][k];
                }
                ++k;
            }
            return sum;
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(283)]
        public virtual double median()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }
        
        [LineNumberTable(new byte[] { 34, 226, 160, 175, 230, 159, 52, 240, 89, 242, 55, 243, 73, 230, 159, 180, 229, 160, 254, 226, 159, 53, 230, 160, 208 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double quantile(double u)
        {
            // k keeps its place between rounds of q, so each pmf entry is added once. The result
            // is the first q whose cdf reaches u, with equality counting.
            int q = 0;
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (q > maxRankSum(N))
                {
                    break;
                }
                while (true)
                {
                    if (k > q || k > maxRankSum(N))
                    {
                        break;
                    }
                    sum = sum + pmf[N][k];
                    ++k;
                }
                if (sum >= u)
                {
                    break;
                }
                ++q;
            }
            return q;
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(192)]
        public virtual double skew()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }


        public virtual double mean()
        {
            // The sum has mean n(n+1)/4 and variance n(n+1)(2n+1)/24: n = 4 gives 5 and 7.5.
            return (double)(N * (N + 1)) / 4d;
        }

        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(230)]
        public virtual double entropy()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(223)]
        public virtual double kurtosis()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }

        // Runs Package.validate("STATS") before the type is first used.
        static WilcoxonSignedRankDistribution()
        {
            com.dortalix.jalrelor.misc.license.Package.validate("STATS");
        }

        [LineNumberTable(new byte[] { 160, 95, 234, 24, 234, 48, 243, 125 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double pValue(double x)
        {
            double left = this.cdf(x);
            double right = this.rightOneSidedPvalue(x);
            // Both tails hold the observed point, so twice the smaller can pass 1.
            return global::java.lang.Math.min(1.0, 2.0 * global::java.lang.Math.min(right, left));
        }
        
        [LineNumberTable(251)]
        public virtual double density(double x)
        {
            // Truncates x to an index, so 2.7 reads the entry for 2.
            return this.pmf[this.N][ByteCodeHelper.d2i(x)];
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(120)]
        public virtual double moment(double x)
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }
        
        public virtual double variance()
        {
            return (double)(N * (N + 1) * (2 * N + 1)) / 24d;
        }

        [LineNumberTable(new byte[]{ 71, 232, 113, 231, 159, 117, 238, 160, 128, 110, 239, 159, 140, 233, 160, 153, 231, 159, 132, 240, 125, 233, 159, 125, 255, 4, 160, 252, 253, 159, 110, 240, 89, 233, 159, 166, 233, 107, 233, 160, 121, 238, 160, 72, 230, 158, 248, 255, 3, 161, 8, 230, 159, 184, 230, 159, 135, 233, 33 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonSignedRankDistribution(int N)
        {
            this.N = N;
            this.pmf = new double[N + 1][];
            // With no ranks, the only sum is 0, reached one way.
            this.pmf[0] = new double[1];
            this.pmf[0][0] = 1f;
            int n = 1;
            while (true)
            {
                if (n > N)
                {
                    break;
                }
                int max = maxRankSum(n);
                this.pmf[n] = new double[max + 1];
                int k = 0;
                while (true)
                {
                    if (k > max)
                    {
                        break;
                    }
                    // Each count splits on rank n. If rank n is left out, the count is
                    // pmf[n-1][k]; that row is n entries shorter, so a high k reads 0. If rank n
                    // is included, the count is pmf[n-1][k-n]. Trace: n = 1 gives [1, 1] and n = 2
                    // gives [1, 1, 1, 1].
                    double excluded = k >= this.pmf[n - 1].Length ? 0f : this.pmf[n - 1][k];
                    double included = k - n < 0 ? 0f : this.pmf[n - 1][k - n];
                    this.pmf[n][k] = excluded + included;
                    ++k;
                }
                ++n;
            }
            n = 1;
            while (true)
            {
                if (n <= N)
                {
                    int k = 0;
                    while (true)
                    {
                        if (k >= this.pmf[n].Length)
                        {
                            break;
                        }
                        // Halving n times divides by 2^n, the number of subsets, so n = 2 turns
                        // [1, 1, 1, 1] into quarters. Row 0 already holds 1 and is skipped.
                        for (int i = 1; i <= n; i++)
                        {
                            this.pmf[n][k] = this.pmf[n][k] / 2.0;
                        }
                        ++k;
                    }
                    ++n;
                    continue;
                }
                break;
            }
        }

        // Fields

        private double[][] pmf;
        // Number of ranks; the queries read only row N of pmf.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int N;

        // Methods

        public static void clinit()
        {
        }
    }
}
