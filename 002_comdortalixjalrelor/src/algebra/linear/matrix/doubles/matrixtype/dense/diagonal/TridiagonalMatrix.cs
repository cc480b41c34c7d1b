namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
    using System.Runtime.CompilerServices;
    using DoubleUtils = com.dortalix.jalrelor.number.DoubleUtils;

    /// <summary>
    /// A square matrix whose entries are zero except on the diagonal, the subdiagonal and the
    /// superdiagonal.
    /// </summary>
    public class TridiagonalMatrix : DiagonalDataMatrix
    {
        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <param name="data">{subdiagonal, diagonal, superdiagonal}: n - 1, n and n - 1 entries; copied</param>
        /// <exception cref="java.lang.IllegalArgumentException">when the bands do not fit</exception>
        public TridiagonalMatrix(double[][] data) : base(new DiagonalData((double[])data[0].Clone(), (double[])data[1].Clone(), (double[])data[2].Clone()))
        {
        }

        private TridiagonalMatrix(DiagonalData storage) : base(storage)
        {
        }

        public override Matrix t()
        {
            return new TridiagonalMatrix(storage.transpose());
        }

        public override Matrix scaled(double c)
        {
            return new TridiagonalMatrix(storage.scaled(c));
        }

        public override Matrix opposite()
        {
            return scaled(-1.0);
        }

        public override Matrix ZERO()
        {
            return new TridiagonalMatrix(storage.minus(storage));
        }

        public override Matrix ONE()
        {
            double[] zeros = new double[storage.dim - 1];
            return new TridiagonalMatrix(new DiagonalData(zeros, DoubleUtils.rep(1.0, storage.dim), (double[])zeros.Clone()));
        }

        public override Matrix deepCopy()
        {
            return new TridiagonalMatrix(storage.deepCopy());
        }
    }
}
