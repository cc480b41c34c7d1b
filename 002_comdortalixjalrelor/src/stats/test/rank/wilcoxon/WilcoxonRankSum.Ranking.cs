namespace com.dortalix.jalrelor.stats.test.rank.wilcoxon
{
    using NormalDistribution = com.dortalix.jalrelor.stats.distribution.univariate.NormalDistribution;

    public partial class WilcoxonRankSum
    {
        /// <summary>
        /// The rank sum test of sample1 - mu against sample2. The two samples are ranked
        /// together, tied values sharing their mean rank, and rankSum is the sum of the ranks of
        /// the first sample. The p-values come from the exact distribution when exact, else from
        /// the normal approximation, with a continuity correction of 1/2 when asked.
        /// </summary>
        public WilcoxonRankSum(double[] sample1, double[] sample2, double mu, bool exact, bool continuityCorrection) : base(new double[][] { sample1, sample2 })
        {
            this.M = sample1.Length;
            this.N = sample2.Length;
            double[] values = new double[this.M + this.N];
            for (int i = 0; i < this.M; ++i)
            {
                values[i] = sample1[i] - mu;
            }
            for (int i = 0; i < this.N; ++i)
            {
                values[this.M + i] = sample2[i];
            }
            double[] rank = WilcoxonSignedRank.ranks(values);
            for (int i = 0; i < this.M; ++i)
            {
                this.rankSum += rank[i];
            }
            this.exact = exact;
            this.continuityCorrection = continuityCorrection;
            this.exactDistribution = exact ? new WilcoxonRankSumDistribution(this.M, this.N) : null;
            this.mean = (double)this.M * this.N / 2.0;
            this.stdev = global::java.lang.Math.sqrt((double)this.M * this.N * (this.M + this.N + 1.0) / 12.0);
            this.normal = new NormalDistribution();
        }
    }
}
