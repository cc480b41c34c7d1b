namespace com.dortalix.jalrelor.stats.regression.linear
{
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A linear model y = X beta + intercept + error: the observations y, one per row of the
    /// regressors X. The intercept is the last coefficient, after those of the columns of X.
    /// </summary>
    public class LMProblem : java.lang.Object
    {
        private readonly Vector response;
        private readonly Matrix regressors;

        public LMProblem(Vector y, Matrix X)
        {
            this.response = y;
            this.regressors = X;
        }

        public virtual Vector y()
        {
            return response;
        }

        /// <summary>
        /// The design matrix: the columns of X followed by a column of ones for the intercept.
        /// </summary>
        public virtual Matrix A()
        {
            int nRows = regressors.nRows();
            int nCols = regressors.nCols();
            DenseMatrix A = new DenseMatrix(nRows, nCols + 1);
            for (int i = 1; i <= nRows; ++i)
            {
                for (int j = 1; j <= nCols; ++j)
                {
                    A.set(i, j, regressors.get(i, j));
                }
                A.set(i, nCols + 1, 1.0);
            }
            return A;
        }
    }
}
