namespace com.dortalix.jalrelor.analysis.function.rn2r1
{
    /// <summary>
    /// A real scalar function of a given number of variables. Subclasses write evaluate.
    /// </summary>
    public abstract class AbstractRealScalarFunction : java.lang.Object, RealScalarFunction
    {
        private readonly int dimension;

        protected AbstractRealScalarFunction(int dimensionOfDomain)
        {
            this.dimension = dimensionOfDomain;
        }

        public abstract object evaluate(object x);

        public virtual int dimensionOfDomain()
        {
            return dimension;
        }

        public virtual int dimensionOfRange()
        {
            return 1;
        }
    }
}
