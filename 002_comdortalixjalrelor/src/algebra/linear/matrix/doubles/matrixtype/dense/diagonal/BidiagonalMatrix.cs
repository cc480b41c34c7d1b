namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
    /// <summary>
    /// A square matrix whose entries are zero except on the diagonal and on one diagonal next to
    /// it: the superdiagonal (upper bidiagonal) or, for a transpose, the subdiagonal (lower
    /// bidiagonal).
    /// </summary>
    public class BidiagonalMatrix : DiagonalDataMatrix
    {
        /// <summary>
        /// An upper bidiagonal matrix.
        /// </summary>
        /// <param name="data">{superdiagonal, diagonal}: n - 1 and n entries, copied; a null superdiagonal stands for zeros</param>
        /// <exception cref="java.lang.IllegalArgumentException">when the bands do not fit</exception>
        public BidiagonalMatrix(double[][] data) : base(new DiagonalData(null, (double[])data[1].Clone(), data[0] != null ? (double[])data[0].Clone() : new double[java.lang.Math.max(data[1].Length - 1, 0)]))
        {
        }

        private BidiagonalMatrix(DiagonalData storage) : base(storage)
        {
        }

        /// <summary>
        /// The transpose, lower bidiagonal for an upper one and the other way round.
        /// </summary>
        public override Matrix t()
        {
            return new BidiagonalMatrix(storage.transpose());
        }

        public override Matrix scaled(double c)
        {
            return new BidiagonalMatrix(storage.scaled(c));
        }

        public override Matrix opposite()
        {
            return scaled(-1.0);
        }

        public override Matrix ZERO()
        {
            return new BidiagonalMatrix(storage.minus(storage));
        }

        public override Matrix ONE()
        {
            BidiagonalMatrix I = (BidiagonalMatrix)ZERO();
            for (int i = 1; i <= storage.dim; ++i)
            {
                I.set(i, i, 1.0);
            }
            return I;
        }

        public override BidiagonalMatrix deepCopy()
        {
            return new BidiagonalMatrix(storage.deepCopy());
        }
    }
}
