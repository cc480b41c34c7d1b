namespace com.dortalix.jalrelor.misc.datastructure
{
    using IllegalArgumentException = java.lang.IllegalArgumentException;
    using Integer = java.lang.Integer;
    using String = java.lang.String;
    using Vector = com.dortalix.jalrelor.algebra.linear.vector.doubles.Vector;

    /// <summary>
    /// Checks that the dimensions of tables fit an operation; a check that fails throws
    /// IllegalArgumentException.
    /// </summary>
    public sealed class DimensionCheck : java.lang.Object
    {
        /// <summary>
        /// Refuses two tables whose numbers of rows or columns differ.
        /// </summary>
        public static void throwIfDifferentDimension(Table A, Table B)
        {
            if (A.nRows() != B.nRows() || A.nCols() != B.nCols())
            {
                throw new IllegalArgumentException(String.format("%dx%d and %dx%d have different dimensions", Integer.valueOf(A.nRows()), Integer.valueOf(A.nCols()), Integer.valueOf(B.nRows()), Integer.valueOf(B.nCols())));
            }
        }

        /// <summary>
        /// Refuses A * B unless A has as many columns as B has rows.
        /// </summary>
        public static void throwIfIncompatible4Multiplication(Table A, Table B)
        {
            if (A.nCols() != B.nRows())
            {
                throw new IllegalArgumentException(String.format("%dx%d and %dx%d cannot be multiplied", Integer.valueOf(A.nRows()), Integer.valueOf(A.nCols()), Integer.valueOf(B.nRows()), Integer.valueOf(B.nCols())));
            }
        }

        /// <summary>
        /// Refuses A * v unless A has as many columns as v has entries.
        /// </summary>
        public static void throwIfIncompatible4Multiplication(Table A, Vector v)
        {
            if (A.nCols() != v.size())
            {
                throw new IllegalArgumentException(String.format("%dx%d and a vector of size %d cannot be multiplied", Integer.valueOf(A.nRows()), Integer.valueOf(A.nCols()), Integer.valueOf(v.size())));
            }
        }

        private DimensionCheck()
        {
        }
    }
}
