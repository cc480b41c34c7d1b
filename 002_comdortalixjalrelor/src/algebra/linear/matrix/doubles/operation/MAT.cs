namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using System.Runtime.CompilerServices;
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Integer = java.lang.Integer;
    using SymmetricMatrix = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle.SymmetricMatrix;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// The symmetric matrix whose symmetric vectorization (see SVEC) is the given vector of
    /// n(n+1)/2 entries.
    /// </summary>
    public class MAT : SymmetricMatrix
    {
        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <exception cref="java.lang.IllegalArgumentException">when the size of v is not n(n+1)/2 for any n</exception>
        public MAT(Vector v) : base(dimension(v.size()))
        {
            int n = nRows();
            int k = 0;
            for (int j = 1; j <= n; ++j)
            {
                for (int i = j; i <= n; ++i)
                {
                    ++k;
                    set(i, j, i == j ? v.get(k) : v.get(k) / java.lang.Math.sqrt(2.0));
                }
            }
        }

        private static int dimension(int size)
        {
            int n = (int)java.lang.Math.round((java.lang.Math.sqrt(8.0 * size + 1.0) - 1.0) / 2.0);
            ArgumentAssertion.assertTrue(n * (n + 1) / 2 == size, "%d is not the size of the svec of a matrix", Integer.valueOf(size));
            return n;
        }
    }
}
