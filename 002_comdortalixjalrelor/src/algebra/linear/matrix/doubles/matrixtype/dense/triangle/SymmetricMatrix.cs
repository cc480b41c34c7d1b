namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.triangle
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;

    /// <summary>
    /// A square matrix with A(i, j) = A(j, i): setting an entry sets its mirror too.
    /// </summary>
    public class SymmetricMatrix : DenseMatrix
    {
        /// <summary>
        /// The symmetric matrix with the lower triangle (diagonal included) of A; the upper
        /// triangle of A is not read.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when A is not square</exception>
        public SymmetricMatrix(Matrix A) : this(A.nRows())
        {
            ArgumentAssertion.assertTrue(A.nRows() == A.nCols(), "a symmetric matrix is square");
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= i; ++j)
                {
                    set(i, j, A.get(i, j));
                }
            }
        }

        /// <summary>
        /// A zero matrix of dimension n x n.
        /// </summary>
        protected SymmetricMatrix(int n) : base(n, n)
        {
        }

        public override void set(int i, int j, double value)
        {
            base.set(i, j, value);
            base.set(j, i, value);
        }

        public override Matrix t()
        {
            return deepCopy();
        }

        public override Matrix deepCopy()
        {
            return new SymmetricMatrix(this);
        }
    }
}
