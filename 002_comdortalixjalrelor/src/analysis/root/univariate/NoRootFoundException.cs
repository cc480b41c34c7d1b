namespace com.dortalix.jalrelor.analysis.root.univariate
{
    /// <summary>
    /// Thrown when a root finder finds no root. It carries the best point the search reached.
    /// </summary>
    [global::System.Serializable]
    public class NoRootFoundException : java.lang.Exception
    {
        private readonly double point;

        public NoRootFoundException(string message, double x) : base(message)
        {
            this.point = x;
        }

        /// <summary>
        /// The point where the search stopped, the closest to a root that it found.
        /// </summary>
        public virtual double x()
        {
            return point;
        }
    }
}
