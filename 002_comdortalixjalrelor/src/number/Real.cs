namespace com.dortalix.jalrelor.number
{
    using Field = com.dortalix.jalrelor.algebra.structure.Field;

    /// <summary>
    /// A real number, as an element of the field of reals.
    /// </summary>
    public class Real : java.lang.Number, Field
    {
        /// <summary>
        /// Set once in the constructor, so a Real never changes.
        /// </summary>
        private readonly double value;

        public Real(double value)
        {
            this.value = value;
        }

        public override double doubleValue()
        {
            return value;
        }

        /// <summary>
        /// The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
        /// </summary>
        public override int intValue()
        {
            return (int)value;
        }

        public override long longValue()
        {
            return (long)value;
        }

        public override string toString()
        {
            return java.lang.String.valueOf(value);
        }
    }
}
