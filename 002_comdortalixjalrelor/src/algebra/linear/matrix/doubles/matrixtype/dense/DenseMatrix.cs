namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense
{
    using System.Runtime.CompilerServices;
    using AutoParallelMatrixMathOperation = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.mathoperation.AutoParallelMatrixMathOperation;
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Integer = java.lang.Integer;
    using MatrixAccessException = com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException;
    using MatrixFactory = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.MatrixFactory;
    using MatrixMathOperation = com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.mathoperation.MatrixMathOperation;
    using MatrixUtils = com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation.MatrixUtils;
    using String = java.lang.String;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// A matrix that keeps every entry, row by row; entry (i, j) is read and written with 1-based
    /// indices. Sums and products are computed by one shared math engine.
    /// </summary>
    public class DenseMatrix : java.lang.Object, Matrix, Densifiable
    {
        /// <summary>
        /// One instance serves every DenseMatrix. add, minus and both multiply overloads go through
        /// it, while scaled and t work on the arrays directly.
        /// </summary>
        private static readonly MatrixMathOperation engine = new AutoParallelMatrixMathOperation();

        /// <summary>
        /// The storage is row-major: data[i - 1] is row i, and each row is a separate array.
        /// </summary>
        private readonly double[][] data;

        /// <summary>
        /// This is stored apart from data so that a matrix with no rows still reports its column
        /// count. When there are rows, every row has this length.
        /// </summary>
        private readonly int columnCount;

        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <summary>
        /// A zero matrix of nRows rows and nCols columns.
        /// </summary>
        public DenseMatrix(int nRows, int nCols)
        {
            // With nRows = 0 the outer array is empty, and nCols may also be 0.
            data = new double[nRows][];
            for (int i = 0; i < nRows; ++i)
            {
                data[i] = new double[nCols];
            }
            columnCount = nCols;
        }

        /// <summary>
        /// A matrix with a copy of the given rows, which must all have the same length.
        /// </summary>
        /// <exception cref="java.lang.IllegalArgumentException">when the rows differ in length</exception>
        public DenseMatrix(double[][] data) : this(data.Length, data.Length == 0 ? 0 : data[0].Length)
        {
            // The width comes from row 0. Each row is checked against it and copied into fresh
            // arrays, so later changes to the caller's arrays never reach this matrix. The error
            // message numbers rows from 1.
            for (int i = 0; i < data.Length; ++i)
            {
                com.dortalix.jalrelor.misc.ArgumentAssertion.assertTrue(data[i].Length == columnCount, "row %d has %d entries, not %d", Integer.valueOf(i + 1), Integer.valueOf(data[i].Length), Integer.valueOf(columnCount));
                global::System.Array.Copy(data[i], this.data[i], columnCount);
            }
        }

        /// <summary>
        /// A one-column matrix holding the entries of v.
        /// </summary>
        public DenseMatrix(Vector v) : this(v.size(), 1)
        {
            // Vector entries are 1-based, hence i - 1 for the array row.
            for (int i = 1; i <= v.size(); ++i)
            {
                data[i - 1][0] = v.get(i);
            }
        }

        /// <summary>
        /// A copy of the entries of A.
        /// </summary>
        public DenseMatrix(MatrixTable A) : this(A.nRows(), A.nCols())
        {
            for (int i = 1; i <= A.nRows(); ++i)
            {
                for (int j = 1; j <= A.nCols(); ++j)
                {
                    data[i - 1][j - 1] = A.get(i, j);
                }
            }
        }

        public virtual int nRows()
        {
            return data.Length;
        }

        public virtual int nCols()
        {
            return columnCount;
        }

        /// <exception cref="MatrixAccessException">when (i, j) lies outside the matrix</exception>
        public virtual double get(int i, int j)
        {
            checkPosition(i, j);
            // Public indices are 1-based, so (1, 1) maps to data[0][0].
            return data[i - 1][j - 1];
        }

        /// <exception cref="MatrixAccessException">when (i, j) lies outside the matrix</exception>
        public virtual void set(int i, int j, double value)
        {
            checkPosition(i, j);
            data[i - 1][j - 1] = value;
        }

        private void checkPosition(int i, int j)
        {
            // Both indices must lie in 1..nRows and 1..nCols. For example, (0, 2) on a 3x4 matrix
            // reports "(0, 2) is outside a 3x4 matrix".
            if (i < 1 || i > nRows() || j < 1 || j > nCols())
            {
                throw new MatrixAccessException(String.format("(%d, %d) is outside a %dx%d matrix", Integer.valueOf(i), Integer.valueOf(j), Integer.valueOf(nRows()), Integer.valueOf(nCols())));
            }
        }

        public virtual Matrix add(Matrix that)
        {
            return engine.add(this, that);
        }

        public virtual Matrix minus(Matrix that)
        {
            return engine.minus(this, that);
        }

        public virtual Matrix multiply(Matrix that)
        {
            return engine.multiply(this, that);
        }

        public virtual Vector multiply(Vector v)
        {
            return engine.multiply(this, v);
        }

        public virtual Matrix scaled(double c)
        {
            // This always returns a new matrix and loops over the 0-based arrays directly.
            DenseMatrix result = new DenseMatrix(nRows(), nCols());
            for (int i = 0; i < nRows(); ++i)
            {
                for (int j = 0; j < nCols(); ++j)
                {
                    result.data[i][j] = data[i][j] * c;
                }
            }
            return result;
        }

        public virtual Matrix opposite()
        {
            // 0.0 times -1.0 gives -0.0, so zero entries become negative zeros.
            return scaled(-1.0);
        }

        public virtual Matrix ZERO()
        {
            return new DenseMatrix(nRows(), nCols());
        }

        public virtual Matrix ONE()
        {
            // The identity is built with the same shape as this matrix.
            return MatrixFactory.identity(nRows(), nCols());
        }

        public virtual Matrix t()
        {
            // The shape is swapped: a 2x3 matrix gives 3x2, and entry (1, 3) moves to (3, 1).
            DenseMatrix result = new DenseMatrix(nCols(), nRows());
            for (int i = 0; i < nRows(); ++i)
            {
                for (int j = 0; j < nCols(); ++j)
                {
                    result.data[j][i] = data[i][j];
                }
            }
            return result;
        }

        public virtual Matrix deepCopy()
        {
            return new DenseMatrix(this);
        }

        public virtual Vector getRow(int i)
        {
            // Column 1 only anchors the check, so on a matrix with zero columns every row index
            // throws.
            checkPosition(i, 1);
            return new DenseVector(data[i - 1]);
        }

        public virtual Vector getColumn(int j)
        {
            // Row 1 only anchors the check, so on a matrix with zero rows every column index
            // throws.
            checkPosition(1, j);
            DenseVector result = new DenseVector(nRows());
            for (int i = 1; i <= nRows(); ++i)
            {
                result.set(i, data[i - 1][j - 1]);
            }
            return result;
        }

        public virtual DenseMatrix toDense()
        {
            // This is the same object, not a copy: writes through the result change this matrix.
            return this;
        }

        public override string toString()
        {
            return MatrixUtils.toString(this);
        }
    }
}
