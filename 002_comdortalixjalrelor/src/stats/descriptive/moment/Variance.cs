namespace com.dortalix.jalrelor.stats.descriptive.moment
{
    /// <summary>
    /// The unbiased sample variance: the second central moment times N / (N - 1).
    /// </summary>
    public class Variance : java.lang.Object, Statistic
    {
        private readonly Moments moments;

        public Variance(double[] data)
        {
            this.moments = new Moments(2);
            this.addData(data);
        }

        public virtual double value()
        {
            // Example: {1, 3} has second central moment 1, times 2 / 1 gives 2. With N = 1 the
            // factor divides by zero.
            return this.moments.centralMoment(2) * ((double)this.N() / (double)(this.N() - 1L));
        }

        public virtual void addData(params double[] data)
        {
            this.moments.addData(data);
        }

        public virtual long N()
        {
            return this.moments.N();
        }
    }
}
