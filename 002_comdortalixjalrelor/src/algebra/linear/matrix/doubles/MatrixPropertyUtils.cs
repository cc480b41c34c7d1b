namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles
{
    using IllegalArgumentException = java.lang.IllegalArgumentException;
    using Integer = java.lang.Integer;
    using String = java.lang.String;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// Tests of the properties of matrices and vectors, each up to a precision epsilon.
    /// </summary>
    public sealed class MatrixPropertyUtils : java.lang.Object
    {
        /// <summary>
        /// Tells whether A and B have the same dimensions and entries that differ by at most
        /// epsilon.
        /// </summary>
        public static bool areEqual(MatrixTable A, MatrixTable B, double epsilon)
        {
            if (A.nRows() != B.nRows() || A.nCols() != B.nCols())
            {
                return false;
            }
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    if (!(java.lang.Math.abs(A.get(i, j) - B.get(i, j)) <= epsilon))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Tells whether A is square and A(i, j) and A(j, i) differ by at most epsilon.
        /// </summary>
        public static bool isSymmetric(MatrixTable A, double epsilon)
        {
            if (A.nRows() != A.nCols())
            {
                return false;
            }
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j < i; ++j)
                {
                    if (!(java.lang.Math.abs(A.get(i, j) - A.get(j, i)) <= epsilon))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Tells whether every entry of A off the diagonal and the superdiagonal is within
        /// epsilon of zero.
        /// </summary>
        public static bool isUpperBidiagonal(MatrixTable A, double epsilon)
        {
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    if (j != i && j != i + 1 && !(java.lang.Math.abs(A.get(i, j)) <= epsilon))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Refuses two vectors of different sizes.
        /// </summary>
        /// <exception cref="IllegalArgumentException">when the sizes differ</exception>
        public static void throwIfNotEqualSize(Vector v1, Vector v2)
        {
            if (v1.size() != v2.size())
            {
                throw new IllegalArgumentException(String.format("vectors of sizes %d and %d do not match", Integer.valueOf(v1.size()), Integer.valueOf(v2.size())));
            }
        }

        private MatrixPropertyUtils()
        {
        }
    }
}
