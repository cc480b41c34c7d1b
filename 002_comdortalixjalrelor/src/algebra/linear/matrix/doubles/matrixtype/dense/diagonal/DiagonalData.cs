namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
    using ArgumentAssertion = com.dortalix.jalrelor.misc.ArgumentAssertion;
    using Integer = java.lang.Integer;
    using MatrixAccessException = com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException;
    using MatrixUtils = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.MatrixUtils;
    using String = java.lang.String;

    /// <summary>
    /// The store of a square band matrix of dimension dim: its diagonal, and the subdiagonal and
    /// the superdiagonal where the matrix has them (dim - 1 entries each). Every other entry is
    /// zero and cannot be set.
    /// </summary>
    internal class DiagonalData : java.lang.Object, MatrixTable
    {
        internal readonly int dim;

        private readonly double[] sub;

        private readonly double[] diagonal;

        private readonly double[] super;

        /// <param name="sub">the subdiagonal, or null when the matrix has none; kept, not copied</param>
        /// <param name="diagonal">the diagonal; kept, not copied</param>
        /// <param name="super">the superdiagonal, or null when the matrix has none; kept, not copied</param>
        /// <exception cref="java.lang.IllegalArgumentException">when a band has not dim - 1 entries</exception>
        internal DiagonalData(double[] sub, double[] diagonal, double[] super)
        {
            this.dim = diagonal.Length;
            ArgumentAssertion.assertTrue(sub == null || sub.Length == java.lang.Math.max(dim - 1, 0), "the subdiagonal needs %d entries", Integer.valueOf(dim - 1));
            ArgumentAssertion.assertTrue(super == null || super.Length == java.lang.Math.max(dim - 1, 0), "the superdiagonal needs %d entries", Integer.valueOf(dim - 1));
            this.sub = sub;
            this.diagonal = diagonal;
            this.super = super;
        }

        public virtual int nRows()
        {
            return dim;
        }

        public virtual int nCols()
        {
            return dim;
        }

        /// <exception cref="MatrixAccessException">when (i, j) lies outside the matrix</exception>
        public virtual double get(int i, int j)
        {
            double[] band = bandOf(i, j, out int k);
            return band == null ? 0.0 : band[k];
        }

        /// <exception cref="MatrixAccessException">when (i, j) lies outside the matrix or off its bands</exception>
        public virtual void set(int i, int j, double value)
        {
            double[] band = bandOf(i, j, out int k);
            if (band == null)
            {
                throw new MatrixAccessException(String.format("(%d, %d) lies off the diagonals and cannot be set", Integer.valueOf(i), Integer.valueOf(j)));
            }
            band[k] = value;
        }

        /// <summary>
        /// The band that holds (i, j) and the position k in it; null when the entry is zero by the
        /// shape of the matrix.
        /// </summary>
        private double[] bandOf(int i, int j, out int k)
        {
            if (i < 1 || i > dim || j < 1 || j > dim)
            {
                throw new MatrixAccessException(String.format("(%d, %d) is outside a %dx%d matrix", Integer.valueOf(i), Integer.valueOf(j), Integer.valueOf(dim), Integer.valueOf(dim)));
            }
            k = java.lang.Math.min(i, j) - 1;
            return i == j ? diagonal : j == i + 1 ? super : i == j + 1 ? sub : null;
        }

        internal virtual double[] getDiagonal()
        {
            return (double[])diagonal.Clone();
        }

        /// <summary>
        /// A copy of the superdiagonal; zeros when the matrix has none.
        /// </summary>
        internal virtual double[] getSuperDiagonal()
        {
            return copy(super);
        }

        /// <summary>
        /// A copy of the subdiagonal; zeros when the matrix has none.
        /// </summary>
        internal virtual double[] getSubDiagonal()
        {
            return copy(sub);
        }

        private double[] copy(double[] band)
        {
            return band != null ? (double[])band.Clone() : new double[java.lang.Math.max(dim - 1, 0)];
        }

        internal virtual DenseMatrix toDense()
        {
            return new DenseMatrix(this);
        }

        internal virtual DiagonalData deepCopy()
        {
            return new DiagonalData(sub == null ? null : (double[])sub.Clone(), (double[])diagonal.Clone(), super == null ? null : (double[])super.Clone());
        }

        /// <summary>
        /// The store of the transpose: the subdiagonal and the superdiagonal trade places.
        /// </summary>
        internal virtual DiagonalData transpose()
        {
            DiagonalData copy = deepCopy();
            return new DiagonalData(copy.super, copy.diagonal, copy.sub);
        }

        internal virtual DiagonalData scaled(double c)
        {
            return new DiagonalData(scaled(sub, c), scaled(diagonal, c), scaled(super, c));
        }

        /// <summary>
        /// The band-by-band sum; the result has each band that either store has.
        /// </summary>
        internal virtual DiagonalData add(DiagonalData that)
        {
            return new DiagonalData(sum(sub, that.sub, 1.0), sum(diagonal, that.diagonal, 1.0), sum(super, that.super, 1.0));
        }

        /// <summary>
        /// The band-by-band difference; the result has each band that either store has.
        /// </summary>
        internal virtual DiagonalData minus(DiagonalData that)
        {
            return new DiagonalData(sum(sub, that.sub, -1.0), sum(diagonal, that.diagonal, -1.0), sum(super, that.super, -1.0));
        }

        private static double[] scaled(double[] band, double c)
        {
            if (band == null)
            {
                return null;
            }
            double[] result = new double[band.Length];
            for (int i = 0; i < band.Length; ++i)
            {
                result[i] = band[i] * c;
            }
            return result;
        }

        /// <summary>
        /// a + sign * b, a missing band counting as zeros; null when both are missing.
        /// </summary>
        private static double[] sum(double[] a, double[] b, double sign)
        {
            if (a == null && b == null)
            {
                return null;
            }
            int n = a != null ? a.Length : b.Length;
            double[] result = new double[n];
            for (int i = 0; i < n; ++i)
            {
                result[i] = (a != null ? a[i] : 0.0) + sign * (b != null ? b[i] : 0.0);
            }
            return result;
        }

        /// <summary>
        /// Equal to another store of the same dimension with the same entries on the three
        /// diagonals.
        /// </summary>
        public override bool equals(object obj)
        {
            if (!(obj is DiagonalData that) || that.dim != dim)
            {
                return false;
            }
            for (int i = 1; i <= dim; ++i)
            {
                for (int j = java.lang.Math.max(i - 1, 1); j <= java.lang.Math.min(i + 1, dim); ++j)
                {
                    if (get(i, j) != that.get(i, j))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public override int hashCode()
        {
            int hash = dim;
            for (int i = 1; i <= dim; ++i)
            {
                for (int j = java.lang.Math.max(i - 1, 1); j <= java.lang.Math.min(i + 1, dim); ++j)
                {
                    hash = 31 * hash + get(i, j).GetHashCode();
                }
            }
            return hash;
        }

        public override string toString()
        {
            return MatrixUtils.toString(this);
        }
    }
}
