// Stand-in for Java's boxes (java.lang.Number, Integer, Long, Double, Float, Short, Byte, Boolean,
// Character, Void). They compare by value, since they are used as map keys, and print as Java does.
using System.Globalization;

namespace java.lang
{
    public abstract class Number : Object
    {
        public abstract int intValue();
        public abstract long longValue();
        public abstract double doubleValue();
        public virtual float floatValue() => (float)doubleValue();
        public virtual short shortValue() => (short)intValue();
        public virtual byte byteValue() => (byte)intValue();
    }

    public sealed class Integer : Number, Comparable
    {
        public const int MAX_VALUE = int.MaxValue;
        public const int MIN_VALUE = int.MinValue;
        private readonly int value;
        public Integer(int value) { this.value = value; }
        /// <summary>
        /// Java caches boxes from -128 to 127, so valueOf(5) == valueOf(5) holds there. Here every
        /// call makes a new object, and only equals matches.
        /// </summary>
        public static Integer valueOf(int i) => new Integer(i);
        public static Integer valueOf(string s) => new Integer(parseInt(s));
        public static int parseInt(string s)
        {
            if (s == null || !int.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out int v))
            {
                throw new NumberFormatException("For input string: \"" + s + "\"");
            }
            return v;
        }
        public static string toString(int i) => i.ToString(CultureInfo.InvariantCulture);
        public static string toHexString(int i) => ((uint)i).ToString("x");
        public override int intValue() => value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Integer o && o.value == value;
        public override int hashCode() => value;
        public override string toString() => toString(value);
        public int compareTo(object o) => value.CompareTo(((Integer)o).value);
    }

    public sealed class Long : Number, Comparable
    {
        public const long MAX_VALUE = long.MaxValue;
        private readonly long value;
        public Long(long value) { this.value = value; }
        public static Long valueOf(long l) => new Long(l);
        public static long parseLong(string s)
        {
            if (s == null || !long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long v))
            {
                throw new NumberFormatException("For input string: \"" + s + "\"");
            }
            return v;
        }
        public override int intValue() => (int)value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Long o && o.value == value;
        public override int hashCode() => (int)(value ^ (long)((ulong)value >> 32));
        public override string toString() => value.ToString(CultureInfo.InvariantCulture);
        public int compareTo(object o) => value.CompareTo(((Long)o).value);
    }

    public sealed class Short : Number
    {
        private readonly short value;
        public Short(short value) { this.value = value; }
        public static Short valueOf(short s) => new Short(s);
        public override int intValue() => value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Short o && o.value == value;
        public override int hashCode() => value;
        public override string toString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Byte : Number
    {
        private readonly sbyte value;
        public Byte(sbyte value) { this.value = value; }
        public static Byte valueOf(byte b) => new Byte((sbyte)b);
        public static Byte valueOf(sbyte b) => new Byte(b);
        public override int intValue() => value;
        public override long longValue() => value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Byte o && o.value == value;
        public override int hashCode() => value;
        public override string toString() => value.ToString(CultureInfo.InvariantCulture);
    }

    public sealed class Double : Number, Comparable
    {
        public const double POSITIVE_INFINITY = double.PositiveInfinity;
        public const double NEGATIVE_INFINITY = double.NegativeInfinity;
        public const double NaN = double.NaN;
        public const double MAX_VALUE = double.MaxValue;
        public const double MIN_VALUE = double.Epsilon;
        private readonly double value;
        public Double(double value) { this.value = value; }
        public static Double valueOf(double d) => new Double(d);
        public static Double valueOf(string s) => new Double(parseDouble(s));
        public static double parseDouble(string s)
        {
            if (s == null)
            {
                throw new NullPointerException();
            }
            // Java also accepts a trailing d or f (as in "1.5d") and hex forms. NumberStyles.Float
            // rejects both.
            if (!double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double v))
            {
                throw new NumberFormatException("For input string: \"" + s + "\"");
            }
            return v;
        }
        public static bool isNaN(double d) => double.IsNaN(d);
        public static bool isInfinite(double d) => double.IsInfinity(d);
        /// <summary>
        /// Java orders -0.0 below 0.0 and NaN above every value. .NET's CompareTo treats the zeros
        /// as equal and puts NaN below every value, and compareTo below shares this.
        /// </summary>
        public static int compare(double a, double b) => a.CompareTo(b);
        public static long doubleToLongBits(double d) => double.IsNaN(d) ? 0x7ff8000000000000L : global::System.BitConverter.DoubleToInt64Bits(d);
        public static string toString(double d)
        {
            if (double.IsNaN(d)) return "NaN";
            if (double.IsPositiveInfinity(d)) return "Infinity";
            if (double.IsNegativeInfinity(d)) return "-Infinity";
            if (d == 0) return 1 / d < 0 ? "-0.0" : "0.0";
            double a = global::System.Math.Abs(d);
            if (a >= 1e-3 && a < 1e7)
            {
                string s = d.ToString("R", CultureInfo.InvariantCulture);
                return s.Contains(".") ? s : s + ".0";
            }
            string e = d.ToString("E16", CultureInfo.InvariantCulture);
            string r = d.ToString("R", CultureInfo.InvariantCulture);
            int ei = r.IndexOfAny(new[] { 'E', 'e' });
            string mant = ei < 0 ? r : r.Substring(0, ei);
            int exp = ei < 0 ? 0 : int.Parse(r.Substring(ei + 1), CultureInfo.InvariantCulture);
            double m = double.Parse(mant, CultureInfo.InvariantCulture);
            while (global::System.Math.Abs(m) >= 10) { m /= 10; exp++; }
            while (global::System.Math.Abs(m) < 1) { m *= 10; exp--; }
            string ms = m.ToString("R", CultureInfo.InvariantCulture);
            return (ms.Contains(".") ? ms : ms + ".0") + "E" + exp.ToString(CultureInfo.InvariantCulture);
        }
        public bool isNaN() => double.IsNaN(value);
        public override int intValue() => (int)value;
        public override long longValue() => (long)value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Double o && doubleToLongBits(o.value) == doubleToLongBits(value);
        public override int hashCode() { long b = doubleToLongBits(value); return (int)(b ^ (long)((ulong)b >> 32)); }
        public override string toString() => toString(value);
        public int compareTo(object o) => value.CompareTo(((Double)o).value);
    }

    public sealed class Float : Number
    {
        private readonly float value;
        public Float(float value) { this.value = value; }
        public static Float valueOf(float f) => new Float(f);
        public override int intValue() => (int)value;
        public override long longValue() => (long)value;
        public override double doubleValue() => value;
        public override bool equals(object obj) => obj is Float o && o.value.Equals(value);
        public override int hashCode() => global::System.BitConverter.SingleToInt32Bits(value);
        /// <summary>
        /// Java prints 1f as "1.0" and 1e20f as "1.0E20". The "R" format gives "1" and "1E+20".
        /// </summary>
        public override string toString() => value.ToString("R", CultureInfo.InvariantCulture);
    }

    public sealed class Boolean : Object
    {
        public static readonly Boolean TRUE = new Boolean(true);
        public static readonly Boolean FALSE = new Boolean(false);
        private readonly bool value;
        public Boolean(bool value) { this.value = value; }
        public static Boolean valueOf(bool b) => b ? TRUE : FALSE;
        public static bool parseBoolean(string s) => s != null && s.Equals("true", global::System.StringComparison.OrdinalIgnoreCase);
        public bool booleanValue() => value;
        public override bool equals(object obj) => obj is Boolean o && o.value == value;
        public override int hashCode() => value ? 1231 : 1237;
        public override string toString() => value ? "true" : "false";
    }

    public sealed class Character : Object
    {
        private readonly char value;
        public Character(char value) { this.value = value; }
        public static Character valueOf(char c) => new Character(c);
        public static int digit(char c, int radix)
        {
            int d = c >= '0' && c <= '9' ? c - '0' : c >= 'a' && c <= 'z' ? c - 'a' + 10 : c >= 'A' && c <= 'Z' ? c - 'A' + 10 : -1;
            return d < radix ? d : -1;
        }
        public char charValue() => value;
        public override bool equals(object obj) => obj is Character o && o.value == value;
        public override int hashCode() => value;
        public override string toString() => value.ToString();
    }

    public sealed class Void : Object
    {
        private Void() { }
    }
}
