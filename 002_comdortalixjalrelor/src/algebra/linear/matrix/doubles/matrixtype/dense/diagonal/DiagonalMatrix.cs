/*
 * A matrix that is zero off its main diagonal, with the diagonal held in a DiagonalData store and
 * its shape in its own row and column counts, so it need not be square. Adding, subtracting or
 * multiplying by another DiagonalMatrix works on the two stores directly and keeps the shape. Any
 * other matrix goes to the general code in the base class. Overloads that take object cast the
 * argument to Matrix and call the typed method, and many overrides just call the base class.
 */
#pragma warning disable 1591

namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
	using System.ComponentModel;
	using com.dortalix.jalrelor.algebra.linear.matrix;
	using com.dortalix.jalrelor.algebra.linear.matrix.doubles;
	using com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal;
	using com.dortalix.jalrelor.algebra.linear.matrix.doubles.operation;
	using com.dortalix.jalrelor.algebra.linear.vector.doubles;
	using com.dortalix.jalrelor.algebra.linear.vector.doubles.dense;
	using com.dortalix.jalrelor.misc.datastructure;
	using com.dortalix.jalrelor.number;

	public partial class DiagonalMatrix : DiagonalDataMatrix
	{
		/// <summary>
		/// The shape is kept here and not in the store; nRows and nCols return these counts, and t
		/// swaps them.
		/// </summary>
		private readonly int rowCount;
		private readonly int columnCount;

		public override double get(int i, int j)
		{
			return base.get(i, j);
		}

		public override void set(int i, int j, double value)
		{
			base.set(i, j, value);
		}

		public override DenseVector getDiagonal()
		{
			return base.getDiagonal();
		}

		/// <summary>
		/// Sets the shape along with the store, so scaled, t, add, minus and multiply can keep or
		/// change it.
		/// </summary>
		private DiagonalMatrix(DiagonalData storage, int nRows, int nCols) : base(storage)
		{
			this.rowCount = nRows;
			this.columnCount = nCols;
		}

		public override DiagonalMatrix scaled(double scalar)
		{
			// Only the store is scaled, so the result has the same row and column counts.
			DiagonalData data = this.storage.scaled(scalar);
			return new DiagonalMatrix(data, this.rowCount, this.columnCount);
		}

		public override DiagonalMatrix deepCopy()
		{
			return new DiagonalMatrix(this);
		}

		public override DiagonalMatrix ONE()
		{
			// Builds an array of ones whose length is the store's dim and passes it to the
			// constructor that takes an array.
			double[] storage = DoubleUtils.rep(1.0, this.storage.dim);
			return new DiagonalMatrix(storage);
		}

		public override DiagonalMatrix ZERO()
		{
			return new DiagonalMatrix(this.storage.dim);
		}

		public override DiagonalMatrix opposite()
		{
			// Scaling by -1.0 negates the diagonal and keeps the shape.
			return this.scaled(-1.0);
		}

		/// <summary>
		/// The transpose gets a copy of the diagonal storage, and the row and column counts swap
		/// places, so a 3x5 matrix becomes 5x3.
		/// </summary>
		public override DiagonalMatrix t()
		{
			return new DiagonalMatrix(this.storage.deepCopy(), this.columnCount, this.rowCount);
		}

		public override Matrix minus(Matrix that)
		{
			// Throws before the stores are combined if the shapes differ, so the result can reuse
			// this matrix's counts.
			DimensionCheck.throwIfDifferentDimension(this, that);
			if (that is DiagonalMatrix)
			{
				DiagonalData data = this.storage.minus(((DiagonalMatrix) that).storage);
				return new DiagonalMatrix(data, this.rowCount, this.columnCount);
			}
			return base.minus(that);
		}

		public override Matrix add(Matrix that)
		{
			// As in minus, the check runs first, so both stores belong to matrices of the same
			// shape.
			DimensionCheck.throwIfDifferentDimension(this, that);
			if (that is DiagonalMatrix)
			{
				DiagonalData data = this.storage.add(((DiagonalMatrix) that).storage);
				return new DiagonalMatrix(data, this.rowCount, this.columnCount);
			}
			return base.add(that);
		}

		/// <summary>
		/// The diagonal-times-diagonal product multiplies the two diagonals entry by entry, as far
		/// as the shorter one goes. Every other kind of matrix goes to the general product in the
		/// base class.
		/// </summary>
		public override Matrix multiply(Matrix that)
		{
			// The check runs before either diagonal is read.
			DimensionCheck.throwIfIncompatible4Multiplication(this, that);
			if (that is DiagonalMatrix)
			{
				double[] diag1 = this.storage.getDiagonal();
				double[] diag2 = ((DiagonalMatrix) that).storage.getDiagonal();
				// For example, diagonals [2, 3, 4] and [5, 6] give an array of length 2 that the
				// loop fills with [10, 18].
				double[] storage = new double[System.Math.Min(diag1.Length, diag2.Length)];
				for (int i = 0; i < storage.Length; i++)
				{
					storage[i] = diag1[i] * diag2[i];
				}
				// The product has this matrix's rows and the other matrix's columns.
				return new DiagonalMatrix(new DiagonalData(null, storage, null), this.rowCount, ((DiagonalMatrix) that).columnCount);
			}
			return base.multiply(that);
		}

		/// <summary>
		/// EditorBrowsable Never hides this Matrix-typed forward to t from IntelliSense.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix TransposeAsMatrix()
		{
			return this.t();
		}

		public override DenseVector getSuperDiagonal()
		{
			return base.getSuperDiagonal();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix ScaledAsMatrix(double x0)
		{
			return this.scaled(x0);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object multiply(object x0)
		{
			// An argument that is not a Matrix makes the cast throw InvalidCastException.
			return this.multiply((Matrix) x0);
		}

		public override int hashCode()
		{
			return base.hashCode();
		}

		public override int nRows()
		{
			return this.rowCount;
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object add(object x0)
		{
			// Like multiply(object), this casts to Matrix and uses the typed add.
			return this.add((Matrix) x0);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix OppositeAsMatrix()
		{
			return this.opposite();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix OneAsMatrix()
		{
			return this.ONE();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix ZeroAsMatrix()
		{
			return this.ZERO();
		}

		public override DenseMatrix toDense()
		{
			return base.toDense();
		}

		public override int nCols()
		{
			return this.columnCount;
		}

		public override Vector getColumn(int j)
		{
			return base.getColumn(j);
		}

		public override Vector getRow(int i)
		{
			return base.getRow(i);
		}

		public override Vector multiply(Vector v)
		{
			DimensionCheck.throwIfIncompatible4Multiplication(this, v);
			// The diagonal is wrapped as a DenseVector, and the vector's own multiply does the
			// work.
			DenseVector diagonal = new DenseVector(this.storage.getDiagonal());
			return v.multiply(diagonal);
		}

		public override string toString()
		{
			return MatrixUtils.toString(this);
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual Matrix DeepCopyAsMatrix()
		{
			return this.deepCopy();
		}

		public override bool equals(object x0)
		{
			return base.equals(x0);
		}

		public override DenseVector getSubDiagonal()
		{
			return base.getSubDiagonal();
		}

		[EditorBrowsable(EditorBrowsableState.Never)]
		public override object minus(object x0)
		{
			// Casts to Matrix, so an argument of another type throws, and uses the typed minus.
			return this.minus((Matrix) x0);
		}
	}
}
