namespace com.dortalix.jalrelor.stats.evt.evd.univariate.fitting.acer.empirical
{
    /// <summary>
    /// Empirical ACER estimates: at each barrier level, the mean exceedance rate and the width of
    /// its confidence interval, and the mean of the peaks.
    /// </summary>
    public class EmpiricalACER : java.lang.Object
    {
        private readonly double[] barrierLevels;
        private readonly double[] means;
        private readonly double[] confidenceWidths;
        private readonly double peakMean;

        public EmpiricalACER(double[] barrierLevels, double[] means, double[] confidenceWidths, double peakMean)
        {
            this.barrierLevels = barrierLevels;
            this.means = means;
            this.confidenceWidths = confidenceWidths;
            this.peakMean = peakMean;
        }

        public virtual double[] getBarrierLevels()
        {
            return barrierLevels;
        }

        public virtual double[] getMeans()
        {
            return means;
        }

        public virtual double[] getConfidenceWidths()
        {
            return confidenceWidths;
        }

        public virtual double getPeakMean()
        {
            return peakMean;
        }
    }
}
