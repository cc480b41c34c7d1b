namespace com.dortalix.jalrelor.algebra.linear.vector.doubles
{
    using DeepCopyable = com.dortalix.jalrelor.misc.DeepCopyable;
    using Real = com.dortalix.jalrelor.number.Real;

    /// <summary>
    /// A vector of doubles, accessed with 1-based indices. The arithmetic returns new vectors
    /// and leaves the operands unchanged; operations on two vectors need vectors of the same
    /// size.
    /// </summary>
    public interface Vector : com.dortalix.jalrelor.algebra.structure.AbelianGroup, DeepCopyable
    {
        int size();

        double get(int i);

        void set(int i, double value);

        Vector add(Vector that);

        /// <summary>
        /// Adds c to every entry.
        /// </summary>
        Vector add(double c);

        Vector minus(Vector that);

        /// <summary>
        /// Subtracts c from every entry.
        /// </summary>
        Vector minus(double c);

        /// <summary>
        /// The entry-by-entry product.
        /// </summary>
        Vector multiply(Vector that);

        /// <summary>
        /// The entry-by-entry quotient.
        /// </summary>
        Vector divide(Vector that);

        Vector scaled(double c);

        Vector scaled(Real c);

        /// <summary>
        /// Raises every entry to the power c.
        /// </summary>
        Vector pow(double c);

        /// <summary>
        /// The Euclidean norm.
        /// </summary>
        double norm();

        /// <summary>
        /// The p-norm; p may be infinite.
        /// </summary>
        double norm(double p);

        double innerProduct(Vector that);

        /// <summary>
        /// The angle between the two vectors, in radians.
        /// </summary>
        double angle(Vector that);

        Vector opposite();

        /// <summary>
        /// A zero vector of the same size.
        /// </summary>
        Vector ZERO();

        /// <summary>
        /// A copy of the entries, the entry i at position i - 1.
        /// </summary>
        double[] toArray();

        new Vector deepCopy();

        object DeepCopyable.deepCopy() => deepCopy();
    }
}
