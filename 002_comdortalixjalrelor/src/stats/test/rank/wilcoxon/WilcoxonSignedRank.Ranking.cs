namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    using NormalDistribution = com.dortalix.jalrelor.stats.distribution.univariate.NormalDistribution;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;

    public partial class WilcoxonSignedRank
    {
        /// <summary>
        /// The signed rank test of the differences sample1[i] - sample2[i] - mu (sample2 null:
        /// sample1[i] - mu). Zero differences are dropped; the others are ranked by size, tied
        /// sizes sharing their mean rank, and the statistic is the sum of the ranks of the
        /// positive differences. The p-values come from the exact distribution when exact, else
        /// from the normal approximation.
        /// </summary>
        public WilcoxonSignedRank(double[] sample1, double[] sample2, double mu, bool exact) : base(new double[][] { sample1, sample2 })
        {
            ArgumentAssertion.assertTrue(sample2 == null || sample2.Length == sample1.Length, "the paired samples must have the same size");
            double[] differences = new double[sample1.Length];
            int n = 0;
            for (int i = 0; i < sample1.Length; ++i)
            {
                double difference = sample1[i] - (sample2 == null ? 0.0 : sample2[i]) - mu;
                if (difference != 0.0)
                {
                    differences[n++] = difference;
                }
            }
            double[] sizes = new double[n];
            for (int i = 0; i < n; ++i)
            {
                sizes[i] = global::java.lang.Math.abs(differences[i]);
            }
            double[] rank = ranks(sizes);
            for (int i = 0; i < n; ++i)
            {
                if (differences[i] > 0.0)
                {
                    this.statistic += rank[i];
                }
            }
            this.exact = exact;
            this.exactDistribution = exact ? new WilcoxonSignedRankDistribution(n) : null;
            this.mean = n * (n + 1.0) / 4.0;
            this.stdev = global::java.lang.Math.sqrt(n * (n + 1.0) * (2.0 * n + 1.0) / 24.0);
            this.z = (this.statistic - this.mean) / this.stdev;
            this.normal = new NormalDistribution();
        }

        /// <summary>
        /// The 1-based ranks of the values, tied values sharing the mean of their ranks.
        /// </summary>
        internal static double[] ranks(double[] values)
        {
            double[] sorted = (double[])values.Clone();
            int[] order = DoubleUtils.shellsort(sorted);
            double[] rank = new double[values.Length];
            for (int i = 0; i < sorted.Length;)
            {
                int j = i;
                while (j + 1 < sorted.Length && sorted[j + 1] == sorted[i])
                {
                    ++j;
                }
                for (int k = i; k <= j; ++k)
                {
                    rank[order[k] - 1] = (i + j) / 2.0 + 1.0;
                }
                i = j + 1;
            }
            return rank;
        }
    }
}
