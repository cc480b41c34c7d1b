namespace com.dortalix.jalrelor.stats.dlm.multivariate
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using R1toMatrix = com.dortalix.jalrelor.analysis.function.matrix.R1toMatrix;
    using StateEquation = com.dortalix.jalrelor.stats.dlm.univariate.StateEquation;

    /// <summary>
    /// The state noise variance W of a univariate state equation as the 1 x 1 matrix W_t of the
    /// multivariate form.
    /// </summary>
    public class NoiseAdapter : java.lang.Object, R1toMatrix
    {
        private readonly StateEquation states;

        public NoiseAdapter(StateEquation states)
        {
            this.states = states;
        }

        public virtual Matrix evaluate(double t)
        {
            return new DenseMatrix(new double[][] { new double[] { states.W() } });
        }
    }
}
