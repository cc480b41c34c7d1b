// Stand-in for java.math.BigDecimal and MathContext over PeterO.Numbers' EDecimal (NuGet
// PeterO.Numbers). Scale is Java's (the negated exponent); rounding modes are Java's int constants
// (0 UP, 1 DOWN, 2 CEILING, 3 FLOOR, 4 HALF_UP, 5 HALF_DOWN, 6 HALF_EVEN, 7 UNNECESSARY).
using PeterO.Numbers;

namespace java.math
{
    public sealed class MathContext : java.lang.Object
    {
        internal readonly EContext context;

        public MathContext(int precision)
        {
            context = EContext.ForPrecisionAndRounding(precision, ERounding.HalfUp);
        }
    }

    public sealed class BigDecimal : java.lang.Number, java.lang.Comparable
    {
        public static readonly BigDecimal ZERO = new BigDecimal(EDecimal.Zero);
        public static readonly BigDecimal ONE = new BigDecimal(EDecimal.One);
        public static readonly BigDecimal TEN = new BigDecimal(EDecimal.FromInt32(10));

        private readonly EDecimal value;

        private BigDecimal(EDecimal value)
        {
            this.value = value;
        }

        public BigDecimal(string text)
        {
            EDecimal d;
            try
            {
                d = EDecimal.FromString(text);
            }
            catch (global::System.FormatException)
            {
                throw new java.lang.NumberFormatException("Character array is missing \"exponent\" mark 'e' or 'E'.");
            }
            if (!d.IsFinite)
            {
                throw new java.lang.NumberFormatException("Infinite or NaN");
            }
            value = d;
        }

        public BigDecimal(int i, MathContext mc)
        {
            value = EDecimal.FromInt32(i).RoundToPrecision(mc.context);
        }

        public static BigDecimal valueOf(long l) => new BigDecimal(EDecimal.FromInt64(l));

        public static BigDecimal valueOf(double d)
        {
            if (double.IsNaN(d) || double.IsInfinity(d))
            {
                throw new java.lang.NumberFormatException("Infinite or NaN");
            }
            return new BigDecimal(java.lang.Double.toString(d));
        }

        private static ERounding Rounding(int mode)
        {
            switch (mode)
            {
                case 0: return ERounding.Up;
                case 1: return ERounding.Down;
                case 2: return ERounding.Ceiling;
                case 3: return ERounding.Floor;
                case 4: return ERounding.HalfUp;
                case 5: return ERounding.HalfDown;
                case 6: return ERounding.HalfEven;
                case 7: return ERounding.None;
                default: throw new java.lang.IllegalArgumentException("argument out of range");
            }
        }

        private static BigDecimal Checked(EDecimal d, string what)
        {
            if (d.IsNaN())
            {
                throw new java.lang.ArithmeticException(what);
            }
            return new BigDecimal(d);
        }

        public BigDecimal @add(BigDecimal other) => new BigDecimal(value.Add(other.value));

        public BigDecimal subtract(BigDecimal other) => new BigDecimal(value.Subtract(other.value));

        public BigDecimal multiply(BigDecimal other) => new BigDecimal(value.Multiply(other.value));

        public BigDecimal multiply(BigDecimal other, MathContext mc) => new BigDecimal(value.Multiply(other.value, mc.context));

        public BigDecimal divide(BigDecimal divisor)
        {
            if (divisor.value.IsZero)
            {
                throw new java.lang.ArithmeticException(value.IsZero ? "Division undefined" : "Division by zero");
            }
            EDecimal q = value.Divide(divisor.value, EContext.UnlimitedHalfEven);
            if (q.IsNaN())
            {
                throw new java.lang.ArithmeticException("Non-terminating decimal expansion; no exact representable decimal result.");
            }
            int preferred = scale() - divisor.scale();
            BigDecimal reduced = new BigDecimal(q.Reduce(null));
            return reduced.scale() < preferred ? reduced.setScale(preferred, 7) : reduced;
        }

        public BigDecimal divide(BigDecimal divisor, int scale, int roundingMode)
        {
            if (divisor.value.IsZero)
            {
                throw new java.lang.ArithmeticException(value.IsZero ? "Division undefined" : "/ by zero");
            }
            return Checked(value.DivideToExponent(divisor.value, EInteger.FromInt32(-scale), Rounding(roundingMode)), "Rounding necessary");
        }

        public BigDecimal pow(int n)
        {
            if (n < 0 || n > 999999999)
            {
                throw new java.lang.ArithmeticException("Invalid operation");
            }
            return new BigDecimal(value.Pow(EDecimal.FromInt32(n), EContext.Unlimited));
        }

        public BigDecimal setScale(int newScale, int roundingMode) => Checked(value.Quantize(-newScale, Rounding(roundingMode)), "Rounding necessary");

        public BigDecimal movePointLeft(int n)
        {
            EDecimal moved = EDecimal.Create(value.Mantissa, value.Exponent.Subtract(EInteger.FromInt32(n)));
            BigDecimal r = new BigDecimal(moved);
            return r.scale() < 0 ? r.setScale(0, 7) : r;
        }

        public BigDecimal abs() => new BigDecimal(value.Abs());

        public BigDecimal negate() => new BigDecimal(value.Negate());

        public int signum() => value.Sign;

        public int scale() => -value.Exponent.ToInt32Checked();

        public int precision() => value.Mantissa.IsZero ? 1 : value.Mantissa.Abs().ToString().Length;

        public int compareTo(BigDecimal other) => value.CompareTo(other.value);

        /// <summary>
        /// A non-BigDecimal argument throws .NET's InvalidCastException here, not Java's
        /// ClassCastException.
        /// </summary>
        public int compareTo(object o) => compareTo((BigDecimal)o);

        public override int intValue() => (int)value.ToEInteger().ToInt64Unchecked();

        public override long longValue() => value.ToEInteger().ToInt64Unchecked();

        public override double doubleValue() => value.ToDouble();

        public override bool equals(object obj) => obj is BigDecimal b && b.value.Equals(value);

        /// <summary>
        /// This hash is EDecimal's, not Java's, so its values differ from what Java gives for the
        /// same number.
        /// </summary>
        public override int hashCode() => value.GetHashCode();

        public override string toString() => value.ToString();
    }
}
