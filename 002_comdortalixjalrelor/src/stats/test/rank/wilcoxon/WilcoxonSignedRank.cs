/*
 * Runs a signed-rank test on one sample or on two. The statistic, its z value and the choice of
 * exact or normal computation are all fixed at construction. Each p-value method first checks
 * exact, then asks either exactDistribution or the normal distribution. On the normal path, the
 * left tail and the two-sided value are built from the right tail, with no continuity correction.
 */
using System;
using System.Runtime.CompilerServices;
using com.dortalix.jalrelor.stats.distribution.univariate;
using IKVM.Attributes;

namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    [SourceFile("me")]
    public partial class WilcoxonSignedRank : HypothesisTest
    {
        /// <summary>
        /// One-sample form: no second sample is passed, and the exact path is used below 50 values.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 81, 242, 123 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonSignedRank(double[] sample, int mu)
            : this(sample, (double[])null, (double)mu, sample.Length < 50)
        {
        }
        
        [LineNumberTable(new byte[] { 160, 132, 232, 159, 154, 245, 89, 243, 109 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double rightOneSidedPvalue()
        {
            if (this.exact)
            {
                // The exact distribution takes the raw statistic, with no shift.
                return this.exactDistribution.rightOneSidedPvalue(this.statistic);
            }
            return HypothesisTest.oneSidedPvalue(this.normal, this.z);
        }
        
        [LineNumberTable(new byte[] { 160, 125, 232, 159, 165, 245, 98, 238, 54 }), MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double leftOneSidedPvalue()
        {
            if (this.exact)
            {
                return this.exactDistribution.cdf(this.statistic);
            }
            // The normal tails are complements, so 1 - right is P(Z <= z).
            return 1.0 - this.rightOneSidedPvalue();
        }
        
        public override string getNullHypothesis()
        {
            return "the median are equal (by offset mu)";
        }
        
        /// <summary>
        /// Exactness depends on the combined length of both arrays; for example, 24 + 25 = 49 is
        /// exact.
        /// </summary>
        [LineNumberTable(new byte[] { 160, 145, 248, 10 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonSignedRank(double[] sample1, double[] sample2)
            : this(sample1, sample2, (double)0L, sample1.Length + sample2.Length < 50)
        {
        }
        
        public override string getAlternativeHypothesis()
        {
            return "the medians are different (not by mu)";
        }
        
        /// <summary>
        /// Tests against an offset of 0.
        /// </summary>
        [LineNumberTable(new byte[] { 159, 187, 234, 42 }), MethodImpl(MethodImplOptions.NoInlining)]
        public WilcoxonSignedRank(double[] sample)
            : this(sample, 0)
        {
        }
        
        public override double statistics()
        {
            return this.statistic;
        }
        
        [LineNumberTable(new byte[] { 160, 108, 232, 159, 159, 245, 159, 182, 253, 115 }), MethodImpl(MethodImplOptions.NoInlining)]
        public override double pValue()
        {
            if (this.exact)
            {
                return this.exactDistribution.pValue(this.statistic);
            }
            // On the normal path, left = 1 - right, so this doubles the smaller tail. The smaller
            // of two complementary tails is at most 0.5, so the result stays within 1.
            return 2.0 * global::java.lang.Math.min(this.rightOneSidedPvalue(), this.leftOneSidedPvalue());
        }

        // Fields

        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double statistic;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private ProbabilityDistribution normal;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double mean;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private WilcoxonSignedRankDistribution exactDistribution;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double stdev;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private double z;
        [Modifiers(Modifiers.Private | Modifiers.Final)]
        private bool exact;

        // Methods

        public static void clinit()
        {
        }
    }
}
