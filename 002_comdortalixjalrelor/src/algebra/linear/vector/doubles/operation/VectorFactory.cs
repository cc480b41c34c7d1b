namespace com.dortalix.jalrelor.algebra.linear.vector.doubles.operation
{
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Matrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix;

    /// <summary>
    /// Makes vectors from parts of vectors and matrices. Each vector made is a new DenseVector
    /// that shares nothing with its source.
    /// </summary>
    public sealed class VectorFactory : java.lang.Object
    {
        /// <summary>
        /// The entries from to to of v, both included (1-based).
        /// </summary>
        public static Vector subVector(Vector v, int from, int to)
        {
            DenseVector result = new DenseVector(java.lang.Math.max(to - from + 1, 0));
            for (int i = from; i <= to; ++i)
            {
                result.set(i - from + 1, v.get(i));
            }
            return result;
        }

        /// <summary>
        /// The entries of v at the given 1-based indices, in their order.
        /// </summary>
        public static Vector subVector(Vector v, int[] indices)
        {
            DenseVector result = new DenseVector(indices.Length);
            for (int i = 0; i < indices.Length; ++i)
            {
                result.set(i + 1, v.get(indices[i]));
            }
            return result;
        }

        /// <summary>
        /// The vectors joined one after the other.
        /// </summary>
        public static Vector concat(params Vector[] vectors)
        {
            int length = 0;
            foreach (Vector v in vectors)
            {
                length += v.size();
            }
            DenseVector result = new DenseVector(length);
            int position = 0;
            foreach (Vector v in vectors)
            {
                for (int i = 1; i <= v.size(); ++i)
                {
                    result.set(++position, v.get(i));
                }
            }
            return result;
        }

        /// <summary>
        /// The entries A(i, i), i = 1, ..., min(nRows, nCols).
        /// </summary>
        public static Vector diagonal(Matrix A)
        {
            int n = java.lang.Math.min(A.nRows(), A.nCols());
            DenseVector result = new DenseVector(n);
            for (int i = 1; i <= n; ++i)
            {
                result.set(i, A.get(i, i));
            }
            return result;
        }

        /// <summary>
        /// The entries A(i, i + 1) just above the diagonal, i = 1, ..., min(nRows, nCols - 1).
        /// </summary>
        public static Vector superDiagonal(Matrix A)
        {
            int n = java.lang.Math.max(java.lang.Math.min(A.nRows(), A.nCols() - 1), 0);
            DenseVector result = new DenseVector(n);
            for (int i = 1; i <= n; ++i)
            {
                result.set(i, A.get(i, i + 1));
            }
            return result;
        }

        private VectorFactory()
        {
        }

        /// <summary>
        /// f applied to each entry, in a new vector.
        /// </summary>
        public static Vector @foreach(Vector v, com.dortalix.jalrelor.analysis.function.rn2r1.univariate.UnivariateRealFunction f)
        {
            DenseVector result = new DenseVector(v.size());
            for (int i = 1; i <= v.size(); ++i)
            {
                result.set(i, f.evaluate(v.get(i)));
            }
            return result;
        }
    }
}
