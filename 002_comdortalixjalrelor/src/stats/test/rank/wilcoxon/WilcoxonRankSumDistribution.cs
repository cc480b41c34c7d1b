/*
 * Holds the exact null distribution of the rank sum of M values drawn without replacement from
 * ranks 1..M+N. It answers cdf, tail, two-sided p-value, quantile and density queries on the U
 * scale, where U = rank sum - M(M+1)/2 runs from 0 to M*N. The constructor fills the jagged table
 * pmf[m][n][k] for m up to M and n up to N, indexed by raw rank sum k. It first stores subset
 * counts built by recurrence, then divides them by C(m+n, m). Every query that reads pmf uses only
 * pmf[M][N] and shifts its U argument by M(M+1)/2 to get an index.
 */
using System;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.number.big;
using com.dortalix.jalrelor.stats.distribution.univariate;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.math;

namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    [Implements(new string[] { "com.dortalix.jalrelor.stats.distribution.univariate.ProbabilityDistribution" })]
    [SourceFile("om")]
    public class WilcoxonRankSumDistribution : java.lang.Object, ProbabilityDistribution
    {
        // Runs Package.validate("STATS") once, before the type is first used.
        [LineNumberTable(new byte[] { 101, 235, 159, 143 })]
        static WilcoxonRankSumDistribution()
        {
            com.dortalix.jalrelor.misc.license.Package.validate("STATS");
        }
        
        [LineNumberTable(new byte[] { 21, 250, 47, 230, 14, 246, 160, 254, 228, 159, 62, 250, 4, 230, 160, 71 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double cdf(double x)
        {
            // d2i truncates x to an int, then the minimum rank sum is added: M = 3 and x = 4 give
            // index 10. Entries below M(M+1)/2 are zero, so summing from k = 0 changes nothing.
            int rankSum = ByteCodeHelper.d2i(x) + this.M * (this.M + 1) / 2;
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (k > maxRankSum(this.M, this.N))
                    break;
                if (k <= rankSum)
                    sum += this.pmf[this.M][this.N][k];
                ++k;
            }
            return sum;
        }
        
        [LineNumberTable(new byte[] { 45, 250, 102, 230, 0, 246, 17, 228, 69, 250, 106, 230, 36 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double rightOneSidedPvalue(double x)
        {
            // The sum includes k equal to the observed rank sum, so this tail and cdf overlap at
            // that point.
            int rankSum = ByteCodeHelper.d2i(x) + this.M * (this.M + 1) / 2;
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (k > maxRankSum(this.M, this.N))
                    break;
                if (k >= rankSum)
                    sum += this.pmf[this.M][this.N][k];
                ++k;
            }
            return sum;
        }
        
        [LineNumberTable(new byte[] { 159, 149, 234, 160, 194, 234, 38, 243, 159, 151 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double pValue(double x)
        {
            double left = this.cdf(x);
            double right = this.rightOneSidedPvalue(x);
            // Both tails hold the observed point, so twice the smaller can pass 1.
            return global::java.lang.Math.min(1.0, 2.0 * global::java.lang.Math.min(right, left));
        }
        
        [LineNumberTable(new byte[] { 160, 119, 226, 159, 68, 230, 39, 245, 160, 246, 244, 15, 248, 125, 250, 3, 230, 159, 182, 229, 47, 226, 159, 150, 233, 160, 176 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double quantile(double u)
        {
            // q walks the U scale from 0 to M*N. k keeps its position between rounds, so each pmf
            // entry is added once and sum is the cdf at q.
            int q = 0;
            double sum = 0f;
            int k = 0;
            while (true)
            {
                if (q > this.M * this.N)
                    break;
                int rankSum = q + this.M * (this.M + 1) / 2;
                while (true)
                {
                    if (k > rankSum || k > maxRankSum(this.M, this.N))
                        break;
                    sum += this.pmf[this.M][this.N][k];
                    ++k;
                }
                // The comparison is strict, so the result is the first q whose cdf exceeds u. If
                // the cdf reaches exactly 0.5 at q = 4, then u = 0.5 moves the search past 4.
                if (sum > u)
                    break;
                ++q;
            }
            return (double) q;
        }
        
        [LineNumberTable(new byte[] { 55, 232, 118, 103, 231, 159, 108, 255, 14, 160, 185, 230, 159, 132, 240, 125, 241, 127, 230, 159, 168, 230, 159, 168, 233, 160, 204, 243, 27, 242, 159, 177, 230, 160, 171, 233, 158, 248, 235, 160, 142, 234, 91, 244, 123, 242, 159, 68, 255, 12, 160, 173, 255, 9, 84, 244, 59, 235, 159, 28, 235, 161, 8, 233, 159, 39, 233, 160, 212, 235, 72, 236, 41, 243, 31, 255, 2, 97, 232, 79, 235, 159, 44, 233, 82 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonRankSumDistribution(int M, int N)
        {
            this.M = M;
            this.N = N;
            int[] dimensions = new int[2];
            dimensions[1] = N + 1;
            dimensions[0] = M + 1;
            // multianewarray allocates only the [M+1][N+1] outer levels. Each innermost array is
            // created below, sized maxRankSum(m, n) + 1.
            this.pmf = (double[][][]) ByteCodeHelper.multianewarray(typeof(double[][][]).TypeHandle, dimensions);
            int n = 1;
            while (true)
            {
                if (n > N)
                    break;
                // With zero values taken from the first group, the only rank sum is 0, reached one
                // way.
                this.pmf[0][n] = new double[1];
                this.pmf[0][n][0] = 1f;
                ++n;
            }
            int m = 1;
            while (true)
            {
                if (m > M)
                    break;
                // With no second group, the m values hold ranks 1..m, so the single possible sum
                // m(m+1)/2 gets count 1.
                int max = maxRankSum(m, 0);
                this.pmf[m][0] = new double[max + 1];
                this.pmf[m][0][max] = 1f;
                ++m;
            }
            m = 1;
            while (true)
            {
                if (m > M)
                    break;
                n = 1;
                while (true)
                {
                    if (n > N)
                        break;
                    int max = maxRankSum(m, n);
                    this.pmf[m][n] = new double[max + 1];
                    // Sums below m(m+1)/2 cannot occur and keep their default 0. Each count splits
                    // on who holds the top rank m+n. If the second group holds it, the count is
                    // pmf[m][n-1][k]; if the first group holds it, the remaining m-1 values must
                    // sum to k-m-n.
                    int k = m * (m + 1) / 2;
                    while (k <= max)
                    {
                        // pmf[m][n-1] is m entries shorter, so a high k reads 0. Trace for m = n =
                        // 1: k = 1 gives 1 + 0 and k = 2 gives 0 + 1, so the counts are [0, 1, 1].
                        double largestFromSecond = k < this.pmf[m][n - 1].Length ? this.pmf[m][n - 1][k] : 0f;
                        double largestFromFirst = k - m - n < 0 ? 0f : this.pmf[m - 1][n][k - m - n];
                        this.pmf[m][n][k] = largestFromSecond + largestFromFirst;
                        ++k;
                    }
                    ++n;
                }
                ++m;
            }
            m = 1;
            while (true)
            {
                if (m > M)
                    break;
                n = 1;
                while (true)
                {
                    if (n > N)
                        break;
                    // The counts for each (m, n) add up to C(m+n, m), so dividing by it gives
                    // probabilities; m = n = 1 turns [0, 1, 1] into [0, 0.5, 0.5]. The m = 0 and n
                    // = 0 rows already hold 1 and are skipped.
                    BigInteger combinations = BigIntegerUtils.combination(m + n, m);
                    int k = 0;
                    while (k < this.pmf[m][n].Length)
                    {
                        this.pmf[m][n][k] = this.pmf[m][n][k] / combinations.doubleValue();
                        ++k;
                    }
                    ++n;
                }
                ++m;
            }
        }
        
        public virtual double mean()
        {
            // Mean and variance are those of U, not of the raw rank sum.
            return (double) (this.M * this.N) / 2.0;
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(91)]
        public virtual double moment(double x)
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(184)]
        public virtual double skew()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(221)]
        public virtual double kurtosis()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }
        
        public virtual double variance()
        {
            return (double)(this.M * this.N * (this.M + this.N + 1)) / 12.0;
        }
        
        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(57)]
        public virtual double median()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }

        [Obsolete]
        [DeprecatedAttribute, MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(145)]
        public virtual double entropy()
        {
            throw new UnsupportedOperationException("Not supported yet.");
        }

        [LineNumberTable(50)]
        public virtual double density(double x)
        {
            // Converts U to a table index the same way cdf does; a fractional x is truncated.
            return this.pmf[this.M][this.N][ByteCodeHelper.d2i(x) + this.M * (this.M + 1) / 2];
        }

        // Fields

        private double[][][] pmf;
        // M is the size of the group whose ranks are summed, and N is the size of the other group.
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int M;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int N;

        [LineNumberTable(218)]
        private static int maxRankSum(int m, int n)
        {
            // Returns the sum of the top m ranks, m+n down to n+1: m = 3, n = 2 gives 3·8/2 = 12 =
            // 3+4+5. Subtracting m(m+1)/2 leaves m·n, the largest U.
            return m * (m + 2 * n + 1) / 2;
        }

        // Methods

        public static void clinit()
        {
        }
    }
}
