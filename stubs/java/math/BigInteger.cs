// Stand-in for java.math.BigInteger over System.Numerics.BigInteger: valueOf, multiply, divide
// (truncating, as Java's) and the conversions of java.lang.Number.
namespace java.math
{
    public sealed class BigInteger : java.lang.Number
    {
        public static readonly BigInteger ONE = new BigInteger(System.Numerics.BigInteger.One);

        private readonly System.Numerics.BigInteger value;

        private BigInteger(System.Numerics.BigInteger value)
        {
            this.value = value;
        }

        public static BigInteger valueOf(long value)
        {
            return new BigInteger(new System.Numerics.BigInteger(value));
        }

        public BigInteger multiply(BigInteger that)
        {
            return new BigInteger(value * that.value);
        }

        public BigInteger divide(BigInteger that)
        {
            // A zero divisor throws .NET's DivideByZeroException here, not Java's
            // ArithmeticException.
            return new BigInteger(System.Numerics.BigInteger.Divide(value, that.value));
        }

        public override int intValue() => (int)(uint)(value & uint.MaxValue);

        public override long longValue() => (long)(ulong)(value & ulong.MaxValue);

        public override double doubleValue() => (double)value;
    }
}
