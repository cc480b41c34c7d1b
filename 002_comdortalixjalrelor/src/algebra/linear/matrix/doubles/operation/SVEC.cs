namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using System.Runtime.CompilerServices;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// The symmetric vectorization of a symmetric n x n matrix S: the n(n+1)/2 entries of its
    /// lower triangle, column by column, those off the diagonal multiplied by sqrt(2), so that
    /// svec(S) . svec(T) = tr(S T). MAT undoes it.
    /// </summary>
    public class SVEC : DenseVector
    {
        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <exception cref="java.lang.IllegalArgumentException">when S is not square</exception>
        public SVEC(Matrix S) : base(svec(S))
        {
        }

        private static double[] svec(Matrix S)
        {
            int n = S.nRows();
            ArgumentAssertion.assertTrue(n == S.nCols(), "only a square matrix has an svec");
            double[] result = new double[n * (n + 1) / 2];
            int k = 0;
            for (int j = 1; j <= n; ++j)
            {
                for (int i = j; i <= n; ++i)
                {
                    result[k++] = i == j ? S.get(i, j) : S.get(i, j) * java.lang.Math.sqrt(2.0);
                }
            }
            return result;
        }
    }
}
