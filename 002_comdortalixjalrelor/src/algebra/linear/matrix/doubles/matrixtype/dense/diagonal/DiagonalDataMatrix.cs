/*
 * Base for matrices whose entries live in a DiagonalData store: element access, sizes, the three
 * diagonals, text form and dense conversion are all forwarded to that store. Addition, subtraction
 * and both kinds of multiplication go through one static AutoParallelMatrixMathOperation that the
 * static constructor creates. getRow and getColumn build a dense vector holding at most three
 * entries around the main diagonal, read through get. equals compares against other diagonal
 * matrices by row count and store, and against any other MatrixAccess element by element with zero
 * tolerance. Subclasses supply the transpose, negation, ZERO, ONE, deep copy and scaling.
 */
namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.diagonal
{
    using System.Runtime.CompilerServices;

    using global::IKVM.Attributes;
    using global::ikvm.@internal;
    using global::java.lang;
    using global::com.dortalix.jalrelor.algebra.structure;
    using global::com.dortalix.jalrelor.misc;
    using global::com.dortalix.jalrelor.misc.datastructure;

    using DenseVector = global::com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;
    using Vector = global::com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;
    using matrix.doubles;
    using mathoperation;

    [Implements(new string[]
    {
        "com.dortalix.jalrelor.algebra.linear.matrix.doubles.Matrix",
        "com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense.Densifiable"
    })]
    [SourceFile("xmb")]
    public abstract class DiagonalDataMatrix : Object, Matrix, MatrixTable, Table, MatrixAccess, MatrixRing, Ring, AbelianGroup, Monoid, DeepCopyable, Densifiable
    {
        // One instance, shared by every subclass and every caller, performs all arithmetic.
        [Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
        private static MatrixMathOperation multiOperator;

        // The store passed to the constructor, kept by reference, so changes made through this
        // matrix show in the caller's store and the other way round.
        internal DiagonalData storage;

        [HideFromReflection]
        public abstract Matrix t();

        public abstract Matrix opposite();

        public abstract Matrix ZERO();

        public abstract Matrix ONE();

        public abstract Matrix deepCopy();

        [HideFromReflection]
        public abstract Matrix scaled(double scalar);

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(
          new string[] { "com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException" })]
        [LineNumberTable(47)]
        public virtual double get(int row, int col)
        {
            return this.storage.get(row, col);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(275)]
        public virtual int nRows()
        {
            return this.storage.nRows();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(
          new string[] { "com.dortalix.jalrelor.algebra.linear.matrix.MatrixAccessException" })]
        [LineNumberTable(new byte[] { 32, 241, 160, 105 })]
        public virtual void set(int row, int col, double value)
        {
            this.storage.set(row, col, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(3)]
        public virtual DenseVector getDiagonal()
        {
            // Wraps whatever array the store returns for the main diagonal.
            double[] doubles = this.storage.getDiagonal();
            return new DenseVector(doubles);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(251)]
        public virtual Matrix minus(Matrix that)
        {
            return DiagonalDataMatrix.multiOperator.minus(this, that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(263)]
        public virtual Matrix add(Matrix that)
        {
            return DiagonalDataMatrix.multiOperator.add(this, that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(266)]
        public virtual Matrix multiply(Matrix that)
        {
            return DiagonalDataMatrix.multiOperator.multiply(this, that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(100)]
        public virtual Vector multiply(Vector v)
        {
            return DiagonalDataMatrix.multiOperator.multiply(this, v);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(280)]
        public virtual DenseVector getSuperDiagonal()
        {
            double[] superDiagonal = this.storage.getSuperDiagonal();
            return new DenseVector(superDiagonal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(212)]
        public virtual DenseVector getSubDiagonal()
        {
            double[] subDiagonal = this.storage.getSubDiagonal();
            return new DenseVector(subDiagonal);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 167, 232, 158, 233, 231, 160, 119 })]
        internal DiagonalDataMatrix(DiagonalData storage)
        {
            this.storage = storage;
        }

        [LineNumberTable(271)]
        static DiagonalDataMatrix()
        {
            // Runs once, before the first use of the class, so multiOperator is set before any
            // arithmetic call.
            DiagonalDataMatrix.multiOperator = new AutoParallelMatrixMathOperation();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(176)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual object multiply(object that)
        {
            // Object-typed overload; an argument that is not a Matrix fails at the cast.
            return this.multiply((Matrix)that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            124, 246, 88, 228, 159, 170, 243, 160, 131, 239,
            5, 238, 61, 243, 109
        })]
        public virtual Vector getRow(int row)
        {
            // The vector is nRows long. Row r sets entry r-1 from the sub-diagonal, r from the
            // main diagonal and r+1 from the super-diagonal; the first row skips r-1 and the last
            // skips r+1. With 4 rows, row 4 sets entries 3 and 4 only.
            DenseVector denseVector = new DenseVector(this.storage.nRows());
            if (row > 1)
            {
                denseVector.set(row - 1, this.get(row, row - 1));
            }
            denseVector.set(row, this.get(row, row));
            if (row < this.storage.nRows())
            {
                denseVector.set(row + 1, this.get(row, row + 1));
            }
            return denseVector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(
          new byte[]
          {
            52, 227, 12, 226, 160, 187, 242, 61, 226, 159,
            132, 242, 45, 244, 100, 231, 101, 248, 160, 82,
            226, 27, 255, 10, 24, 226, 48
          })]
        public override bool equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only MatrixAccess objects can be equal; anything else returns false below.
            if (ClassLiteral<MatrixAccess>.Value.isAssignableFrom(Object.instancehelper_getClass(obj)))
            {
                if (!ClassLiteral<DiagonalDataMatrix>.Value.isAssignableFrom(Object.instancehelper_getClass(obj)))
                {
                    // A matrix of another kind is compared entry by entry with tolerance 0.0, so
                    // every value must match exactly.
                    return MatrixPropertyUtils.areEqual(this, (Matrix)obj, 0.0);
                }
                DiagonalDataMatrix diagonalDataMatrix = (DiagonalDataMatrix)obj;
                if (this.storage.nRows() != diagonalDataMatrix.storage.nRows())
                {
                    return false;
                }
                // The same store object counts as equal at once; otherwise the stores' own equals
                // decides.
                if ((object)this.storage != (object)diagonalDataMatrix.storage)
                {
                    DiagonalData diagonalData = this.storage;
                    if (diagonalData == null || !diagonalData.equals(diagonalDataMatrix.storage))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(176)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual object add(object that)
        {
            // Object-typed overload; an argument that is not a Matrix fails at the cast.
            return this.add((Matrix)that);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(125)]
        public override string toString()
        {
            return this.storage.toString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(186)]
        public virtual int nCols()
        {
            return this.storage.nCols();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            19, 226, 17, 241, 69, 252, 160, 76
        })]
        public override int hashCode()
        {
            // Mixes the row count and the store's hash with the multipliers 7 and 79, so matrices
            // that equals accepts through the diagonal-store branch share a hash.
            int hash = 7;
            hash = 79 * hash + this.storage.nRows();
            hash = 79 * hash + ((this.storage == null) ? 0 : this.storage.hashCode());
            return hash;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 99, 246, 159, 78, 228, 160, 110, 243, 124,
            239, 159, 131, 238, 55, 243, 159, 189
        })]
        public virtual Vector getColumn(int col)
        {
            // Mirror of getRow: for column c, entry c-1 comes from (c-1, c) on the super-diagonal
            // and entry c+1 from (c+1, c) on the sub-diagonal; the first column skips c-1 and the
            // last column, c equal to nCols, skips c+1.
            DenseVector denseVector = new DenseVector(this.storage.nCols());
            if (col > 1)
            {
                denseVector.set(col - 1, this.get(col - 1, col));
            }
            denseVector.set(col, this.get(col, col));
            if (col < this.storage.nCols())
            {
                denseVector.set(col + 1, this.get(col + 1, col));
            }
            return denseVector;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(105)]
        public virtual DenseMatrix toDense()
        {
            // The store builds the dense form.
            return this.storage.toDense();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(176)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        public virtual object minus(object that)
        {
            // Object-typed overload; an argument that is not a Matrix fails at the cast.
            return this.minus((Matrix)that);
        }
    }
}
