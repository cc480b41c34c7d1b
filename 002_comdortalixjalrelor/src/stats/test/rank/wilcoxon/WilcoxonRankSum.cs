/*
 * Runs a two-sample rank-sum test. statistics() turns the stored rank sum into a U value, and each
 * p-value method turns U into a probability along one of three paths, chosen by fields fixed at
 * construction. When exact is set, the precomputed exactDistribution answers directly. Otherwise U
 * is standardised with mean and stdev and passed to the normal distribution, with a half-unit
 * continuity shift when continuityCorrection is set. The shown constructors pick mu, exactness and
 * the correction flag, then hand the samples to a fuller constructor.
 */
using System;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.stats.distribution.univariate;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    [SourceFile("of")]
    public partial class WilcoxonRankSum : HypothesisTest
    {
        /// <summary>
        /// The test is exact when the two samples hold fewer than 50 values together: 20 + 29 = 49
        /// is exact, but 20 + 30 is approximated. Continuity correction is off.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 129, 246, 159, 50 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonRankSum(double[] sample1, double[] sample2, double mu)
            : this(sample1, sample2, mu, sample1.Length + sample2.Length < 50, false)
        {
        }

        [LineNumberTable(new byte[] { 34, 251, 160, 175 })]
        public override double statistics()
        {
            // M(M+1)/2 is the smallest possible rank sum of M values (ranks 1..M), so U starts at
            // 0. For example, M = 3 and rankSum = 10 give 10 - 6 = 4. M(M+1) is always even, so
            // the integer division loses nothing.
            return this.rankSum - (double)(this.M * (this.M + 1) / 2);
        }

        [LineNumberTable(new byte[] { 103, 232, 42, 136, 240, 159, 145, 232, 69, 255, 9, 160, 234, 238, 159, 143 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double leftOneSidedPvalue()
        {
            double u = this.statistics();
            double p;
            if (this.exact)
            {
                p = this.exactDistribution.cdf(u);
            }
            else if (this.continuityCorrection)
            {
                // Adding 0.5 widens the lower tail by half a step, which allows for treating the
                // discrete U as continuous.
                p = this.normal.cdf((u - this.mean + 0.5) / this.stdev);
            }
            else
            {
                // Without correction the two normal tails are complements, so this is P(Z <= z).
                p = 1.0 - this.rightOneSidedPvalue();
            }
            return p;
        }
        
        [LineNumberTable(new byte[] { 160, 114, 232, 32, 232, 159, 111, 240, 160, 81, 232, 34, 255, 9, 60, 241, 160, 139, 238, 159, 110 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double rightOneSidedPvalue()
        {
            double u = this.statistics();
            double p;
            if (this.exact)
            {
                p = this.exactDistribution.rightOneSidedPvalue(u);
            }
            else if (this.continuityCorrection)
            {
                // The upper tail is shifted the other way: 0.5 is subtracted before standardising.
                p = HypothesisTest.oneSidedPvalue(this.normal, (u - this.mean - 0.5) / this.stdev);
            } else
            {
                double z = (u - this.mean) / this.stdev;
                p = HypothesisTest.oneSidedPvalue(this.normal, z);
            }
            return p;
        }
        
        [LineNumberTable(new byte[] { 127, 239, 100 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonRankSum(double[] sample1, double[] sample2)
            : this(sample1, sample2, (double)0L)
        {
        }
        
        public override string getAlternativeHypothesis()
        {
            return "the means are different (not by mu)";
        }
        
        public override string getNullHypothesis()
        {
            return "the means are equal (by offset mu)";
        }
        
        [LineNumberTable(new byte[]{ 160, 105, 232, 103, 232, 159, 62, 243, 160, 190, 235, 73, 254, 159, 68, 243, 160, 115, 239, 37, 251, 2, 226, 160, 150, 253, 159, 25 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override double pValue()
        {
            double u = this.statistics();
            double p;
            if (this.exact)
            {
                p = this.exactDistribution.pValue(u);
            }
            else if (this.continuityCorrection)
            {
                // The shift always points toward the mean. With mean 10, u = 14 becomes 13.5 and u
                // = 6 becomes 6.5; a u equal to the mean takes -0.5.
                double correction = u > this.mean ? 0.5 : -0.5;
                double z = (u - this.mean - correction) / this.stdev;
                double cdf = this.normal.cdf(z);
                // Taking the smaller tail makes the result independent of which side U falls on,
                // and doubling it gives the two-sided value.
                double tail = global::java.lang.Math.min(cdf, 1.0 - cdf);
                p = 2.0 * tail;
            }
            else
            {
                // Here left is exactly 1 - right, so the min picks whichever tail is smaller.
                p = 2.0 * global::java.lang.Math.min(this.leftOneSidedPvalue(), this.rightOneSidedPvalue());
            }
            return p;
        }

        // Fields

        private double rankSum;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int N;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private WilcoxonRankSumDistribution exactDistribution;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool exact;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private int M;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double stdev;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool continuityCorrection;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ProbabilityDistribution normal;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double mean;

        // Methods

        public static void clinit()
        {
        }
    }
}
