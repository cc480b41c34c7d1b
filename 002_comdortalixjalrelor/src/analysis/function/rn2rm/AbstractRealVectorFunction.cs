namespace com.dortalix.jalrelor.analysis.function.rn2rm
{
    /// <summary>
    /// A function from R^n to R^m of given dimensions. Subclasses write evaluate.
    /// </summary>
    public abstract class AbstractRealVectorFunction : java.lang.Object, RealVectorFunction
    {
        private readonly int domainDimension;
        private readonly int rangeDimension;

        /// <summary>
        /// The dimensions are stored as given and not checked. evaluate should take
        /// dimensionOfDomain entries and give dimensionOfRange entries.
        /// </summary>
        protected AbstractRealVectorFunction(int dimensionOfDomain, int dimensionOfRange)
        {
            this.domainDimension = dimensionOfDomain;
            this.rangeDimension = dimensionOfRange;
        }

        public abstract object evaluate(object x);

        public virtual int dimensionOfDomain()
        {
            return domainDimension;
        }

        public virtual int dimensionOfRange()
        {
            return rangeDimension;
        }
    }
}
