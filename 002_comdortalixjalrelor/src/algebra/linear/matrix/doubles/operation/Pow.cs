namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Integer = java.lang.Integer;

    /// <summary>
    /// The power A^n of a square matrix, computed by repeated squaring and kept as
    /// A^n = B() * base()^scale(): whenever an entry of a partial product exceeds base, the
    /// product is divided by base and the scale goes up by one, so the entries of B stay
    /// representable where A^n itself would overflow.
    /// </summary>
    public class Pow : java.lang.Object
    {
        private readonly Matrix B_;

        private readonly int scale_;

        private readonly double base_;

        /// <exception cref="java.lang.IllegalArgumentException">when A is not square, n is negative or base is not greater than 1</exception>
        public Pow(Matrix A, int n, double @base)
        {
            ArgumentAssertion.assertTrue(A.nRows() == A.nCols(), "only a square matrix has powers");
            ArgumentAssertion.assertNonNegative(Integer.valueOf(n), "n");
            ArgumentAssertion.assertTrue(@base > 1.0, "the base must be greater than 1");
            this.base_ = @base;
            Matrix result = MatrixFactory.identity(A.nRows(), A.nCols());
            int resultScale = 0;
            Matrix square = A;
            int squareScale = 0;
            for (int k = n; k > 0; k >>= 1)
            {
                if ((k & 1) == 1)
                {
                    result = result.multiply(square);
                    resultScale += squareScale;
                    resultScale += rescale(ref result);
                }
                if (k > 1)
                {
                    square = square.multiply(square);
                    squareScale *= 2;
                    squareScale += rescale(ref square);
                }
            }
            this.B_ = result;
            this.scale_ = resultScale;
        }

        /// <summary>
        /// Divides M by base until no entry exceeds base in magnitude, and returns how many times.
        /// </summary>
        private int rescale(ref Matrix M)
        {
            int count = 0;
            while (largest(M) > base_)
            {
                M = M.scaled(1.0 / base_);
                ++count;
            }
            return count;
        }

        private static double largest(Matrix M)
        {
            double max = 0.0;
            for (int i = 1; i <= M.nRows(); ++i)
            {
                for (int j = 1; j <= M.nCols(); ++j)
                {
                    max = java.lang.Math.max(max, java.lang.Math.abs(M.get(i, j)));
                }
            }
            return max;
        }

        /// <summary>
        /// The scaled power: A^n = B() * base()^scale().
        /// </summary>
        public virtual Matrix B()
        {
            return B_;
        }

        public virtual int scale()
        {
            return scale_;
        }

        public virtual double @base()
        {
            return base_;
        }
    }
}
