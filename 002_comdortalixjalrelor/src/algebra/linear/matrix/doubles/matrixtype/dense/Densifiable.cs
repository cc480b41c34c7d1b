namespace com.dortalix.jalrelor.algebra.linear.matrix.doubles.matrixtype.dense
{
    /// <summary>
    /// A matrix that can be written out as a DenseMatrix.
    /// </summary>
    public interface Densifiable
    {
        /// <summary>
        /// A DenseMatrix with the same entries.
        /// </summary>
        DenseMatrix toDense();
    }
}
