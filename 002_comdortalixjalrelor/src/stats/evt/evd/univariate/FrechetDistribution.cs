namespace com.dortalix.jalrelor.stats.evt.evd.univariate
{
    /// <summary>
    /// The unit Frechet distribution, F(x) = exp(-1/x) for x &gt; 0: the generalized extreme
    /// value distribution with location 1, scale 1 and shape 1.
    /// </summary>
    public class FrechetDistribution : GeneralizedEVD
    {
        public FrechetDistribution() : base(1.0, 1.0, 1.0)
        {
        }
    }
}
