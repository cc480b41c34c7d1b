// Stand-in for scala.runtime: AbstractFunction1 (the base of Scala closures), BoxedUnit (its UNIT
// value) and BoxesRunTime (boxing to the java.lang boxes, and Scala's == on boxed
// values, where numbers of different box types compare by value). FunctionOf and PartialFunctionOf
// carry the functions that the trait helpers build.
using System;

namespace scala.runtime
{
    public abstract class AbstractFunction1 : java.lang.Object, Function1
    {
        public abstract object apply(object v1);

        public override string toString() => "<function1>";
    }

    internal sealed class FunctionOf : AbstractFunction1
    {
        private readonly Func<object, object> f;
        internal FunctionOf(Func<object, object> f) { this.f = f; }
        public override object apply(object v1) => f(v1);
    }

    internal sealed class PartialFunctionOf : AbstractFunction1, PartialFunction
    {
        private readonly Func<object, bool> defined;
        private readonly Func<object, object> f;
        internal PartialFunctionOf(Func<object, bool> defined, Func<object, object> f) { this.defined = defined; this.f = f; }
        public bool isDefinedAt(object x) => defined(x);
        public override object apply(object v1) => f(v1);
    }

    public sealed class BoxedUnit : java.lang.Object
    {
        public static readonly BoxedUnit UNIT = new BoxedUnit();
        private BoxedUnit() { }
        public override string toString() => "()";
    }

    public static class BoxesRunTime
    {
        public static object boxToBoolean(bool b) => java.lang.Boolean.valueOf(b);
        public static object boxToByte(byte b) => java.lang.Byte.valueOf(b);
        public static object boxToInteger(int i) => java.lang.Integer.valueOf(i);
        public static object boxToLong(long l) => java.lang.Long.valueOf(l);
        public static object boxToFloat(float f) => new java.lang.Float(f);
        public static object boxToDouble(double d) => java.lang.Double.valueOf(d);

        public static bool unboxToBoolean(object o) => o != null && ((java.lang.Boolean)o).booleanValue();
        /// <summary>
        /// These accept any java.lang.Number (and unboxToInt also a Character) and narrow it, where
        /// Scala casts to the exact box type and throws ClassCastException otherwise.
        /// </summary>
        public static byte unboxToByte(object o) => o == null ? (byte)0 : ((java.lang.Number)o).byteValue();
        public static int unboxToInt(object o) => o == null ? 0 : o is java.lang.Character c ? c.charValue() : ((java.lang.Number)o).intValue();
        public static long unboxToLong(object o) => o == null ? 0L : ((java.lang.Number)o).longValue();
        public static float unboxToFloat(object o) => o == null ? 0f : ((java.lang.Number)o).floatValue();
        public static double unboxToDouble(object o) => o == null ? 0d : ((java.lang.Number)o).doubleValue();

        // Scala's == on two boxed values: numbers (and chars) compare by value across box types.
        public static bool equals(object x, object y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            if (IsNumeric(x) && IsNumeric(y))
            {
                bool floating = x is java.lang.Double || x is java.lang.Float || y is java.lang.Double || y is java.lang.Float;
                return floating ? AsDouble(x) == AsDouble(y) : AsLong(x) == AsLong(y);
            }
            return x.Equals(y);
        }

        private static bool IsNumeric(object o) => o is java.lang.Number || o is java.lang.Character;
        private static long AsLong(object o) => o is java.lang.Character c ? c.charValue() : ((java.lang.Number)o).longValue();
        private static double AsDouble(object o) => o is java.lang.Character c ? c.charValue() : ((java.lang.Number)o).doubleValue();
    }
}
