namespace com.dortalix.jalrelor.stats.regression.linear
{
    using ImmutableVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.ImmutableVector;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The estimated coefficients of a linear model.
    /// </summary>
    public class LMBeta : java.lang.Object
    {
        private readonly ImmutableVector estimate;

        public LMBeta(Vector betaHat)
        {
            // betaHat() hands out this ImmutableVector, never the Vector passed in.
            this.estimate = new ImmutableVector(betaHat);
        }

        public virtual ImmutableVector betaHat()
        {
            return estimate;
        }
    }
}
