namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using Integer = java.lang.Integer;
    using List = java.util.List;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// Makes matrices: identities, matrices joined from vectors or matrices, and minors. Each
    /// matrix made is a new DenseMatrix that shares nothing with its sources.
    /// </summary>
    public sealed class MatrixFactory : java.lang.Object
    {
        /// <summary>
        /// An nRows x nCols matrix with ones on the diagonal and zeros elsewhere.
        /// </summary>
        public static Matrix identity(int nRows, int nCols)
        {
            DenseMatrix I = new DenseMatrix(nRows, nCols);
            for (int i = 1; i <= java.lang.Math.min(nRows, nCols); ++i)
            {
                I.set(i, i, 1.0);
            }
            return I;
        }

        /// <summary>
        /// The matrix whose columns are the given vectors, which must all have the same size.
        /// </summary>
        public static Matrix cbind(List vectors)
        {
            int nRows = vectors.size() == 0 ? 0 : ((Vector)vectors.get(0)).size();
            DenseMatrix result = new DenseMatrix(nRows, vectors.size());
            for (int j = 1; j <= vectors.size(); ++j)
            {
                Vector v = (Vector)vectors.get(j - 1);
                ArgumentAssertion.assertTrue(v.size() == nRows, "vector %d has size %d, not %d", Integer.valueOf(j), Integer.valueOf(v.size()), Integer.valueOf(nRows));
                for (int i = 1; i <= nRows; ++i)
                {
                    result.set(i, j, v.get(i));
                }
            }
            return result;
        }

        /// <summary>
        /// The matrices stacked one below the other; they must all have the same number of
        /// columns.
        /// </summary>
        public static Matrix rbind(params Matrix[] matrices)
        {
            int nCols = matrices.Length == 0 ? 0 : matrices[0].nCols();
            int nRows = 0;
            foreach (Matrix A in matrices)
            {
                ArgumentAssertion.assertTrue(A.nCols() == nCols, "a matrix has %d columns, not %d", Integer.valueOf(A.nCols()), Integer.valueOf(nCols));
                nRows += A.nRows();
            }
            DenseMatrix result = new DenseMatrix(nRows, nCols);
            int row = 0;
            foreach (Matrix A in matrices)
            {
                for (int i = 1; i <= A.nRows(); ++i)
                {
                    ++row;
                    for (int j = 1; j <= nCols; ++j)
                    {
                        result.set(row, j, A.get(i, j));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// A without its row `row` and its column `col`.
        /// </summary>
        public static Matrix minorMatrix(Matrix A, int row, int col)
        {
            DenseMatrix result = new DenseMatrix(A.nRows() - 1, A.nCols() - 1);
            for (int i = 1; i < A.nRows(); ++i)
            {
                for (int j = 1; j < A.nCols(); ++j)
                {
                    result.set(i, j, A.get(i < row ? i : i + 1, j < col ? j : j + 1));
                }
            }
            return result;
        }

        private MatrixFactory()
        {
        }
    }
}
