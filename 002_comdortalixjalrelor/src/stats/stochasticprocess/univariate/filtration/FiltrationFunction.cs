namespace com.dortalix.jalrelor.stats.stochasticprocess.univariate.filtration
{
    /// <summary>
    /// A function of the path up to a point: evaluate(i) reads the filtration (the sampled
    /// path) set by setFt at its i-th time.
    /// </summary>
    public abstract class FiltrationFunction : java.lang.Object
    {
        private Filtration ft;

        /// <summary>
        /// The static initialiser callers call before first use; it has nothing to set up.
        /// </summary>
        public static void clinit()
        {
        }

        /// <param name="i"> the index of the time in the filtration, from 0 </param>
        /// <returns> the value of the function at that time </returns>
        public abstract double evaluate(int i);

        /// <param name="ft"> the sampled path the function reads </param>
        public virtual void setFt(Filtration ft)
        {
            this.ft = ft;
        }

        public virtual Filtration getFt()
        {
            return ft;
        }
    }
}
