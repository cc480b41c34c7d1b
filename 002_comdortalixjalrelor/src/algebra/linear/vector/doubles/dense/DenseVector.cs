namespace com.dortalix.jalrelor.algebra.linear.vector.doubles.dense
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// A vector that keeps its entries in an array; entry i is at array position i - 1.
    /// </summary>
    public class DenseVector : AbstractVector
    {
        private readonly double[] data;

        /// <summary>
        /// The static setup hook that callers run before they use the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void clinit()
        {
        }

        /// <summary>
        /// A zero vector of the given size.
        /// </summary>
        public DenseVector(int size)
        {
            this.data = new double[size];
        }

        /// <summary>
        /// A vector of the given size with every entry equal to value.
        /// </summary>
        public DenseVector(int size, double value) : this(size)
        {
            java.util.Arrays.fill(this.data, value);
        }

        /// <summary>
        /// A vector holding a copy of the given entries.
        /// </summary>
        public DenseVector(params double[] data)
        {
            this.data = (double[])data.Clone();
        }

        /// <summary>
        /// A copy of the entries of v.
        /// </summary>
        public DenseVector(Vector v)
        {
            this.data = v.toArray();
        }

        public override int size()
        {
            return data.Length;
        }

        public override double get(int i)
        {
            return data[i - 1];
        }

        public override void set(int i, double value)
        {
            data[i - 1] = value;
        }

        public override double[] toArray()
        {
            return (double[])data.Clone();
        }

        public override Vector deepCopy()
        {
            return new DenseVector(this);
        }
    }
}
