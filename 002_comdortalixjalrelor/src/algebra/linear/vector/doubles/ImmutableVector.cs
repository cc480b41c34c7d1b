namespace com.dortalix.jalrelor.algebra.linear.vector.doubles
{
    using DenseVector = com.dortalix.jalrelor.algebra.linear.vector.doubles.dense.DenseVector;

    /// <summary>
    /// A read-only copy of a vector: later changes to the original do not show, and set is
    /// refused.
    /// </summary>
    public class ImmutableVector : DenseVector
    {
        public ImmutableVector(Vector v) : base(v)
        {
        }

        /// <exception cref="java.lang.UnsupportedOperationException">always</exception>
        public override void set(int i, double value)
        {
            throw new java.lang.UnsupportedOperationException("this vector is read-only");
        }
    }
}
