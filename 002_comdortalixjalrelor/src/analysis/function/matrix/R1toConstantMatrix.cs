namespace com.dortalix.jalrelor.analysis.function.matrix
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

    /// <summary>
    /// The same matrix for every x.
    /// </summary>
    public class R1toConstantMatrix : java.lang.Object, R1toMatrix
    {
        private readonly Matrix A;

        public R1toConstantMatrix(Matrix A)
        {
            this.A = A;
        }

        public virtual Matrix evaluate(double x)
        {
            // Returns the same instance on every call, so a change made to it is seen by every
            // later caller.
            return A;
        }
    }
}
