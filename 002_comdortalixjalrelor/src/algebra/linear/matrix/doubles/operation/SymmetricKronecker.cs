namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using System.Runtime.CompilerServices;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DenseMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.DenseMatrix;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// The symmetric Kronecker product of two n x n matrices M and N: the n(n+1)/2 square matrix
    /// that maps svec(K) to svec((N K M' + M K N') / 2) for every symmetric K (see SVEC and MAT).
    /// </summary>
    public class SymmetricKronecker : DenseMatrix
    {
        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <exception cref="java.lang.IllegalArgumentException">when M and N are not square matrices of one dimension</exception>
        public SymmetricKronecker(Matrix M, Matrix N) : base(product(M, N))
        {
        }

        private static DenseMatrix product(Matrix M, Matrix N)
        {
            int n = M.nRows();
            ArgumentAssertion.assertTrue(M.nCols() == n && N.nRows() == n && N.nCols() == n, "the symmetric Kronecker product takes two square matrices of one dimension");
            int m = n * (n + 1) / 2;
            DenseMatrix result = new DenseMatrix(m, m);
            // Column k is the image of the k-th unit vector of the svec space.
            for (int k = 1; k <= m; ++k)
            {
                DenseVector e = new DenseVector(m);
                e.set(k, 1.0);
                Matrix K = new MAT(e);
                Matrix image = N.multiply(K).multiply(M.t()).add(M.multiply(K).multiply(N.t())).scaled(0.5);
                SVEC column = new SVEC(image);
                for (int i = 1; i <= m; ++i)
                {
                    result.set(i, k, column.get(i));
                }
            }
            return result;
        }
    }
}
