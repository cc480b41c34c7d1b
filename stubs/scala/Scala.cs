// Stand-in for the scala package types that the 001_akka pieces name: the function traits Function1,
// Function2 and PartialFunction, the markers Equals, Immutable and Serializable, Product, Option
// (Some, None), Tuple2 and Predef's <:< (Predef$$less$colon$less, here LessColonLess). A plain
// stand-in: interfaces carry only the members that something calls through them.
namespace scala
{
    public interface Function1
    {
        object apply(object v1);
    }

    public interface Function2
    {
        object apply(object v1, object v2);
    }

    public interface PartialFunction : Function1
    {
        bool isDefinedAt(object x);
    }

    public interface Equals
    {
        bool canEqual(object that);
    }

    public interface Immutable { }

    public interface Serializable { }

    public interface Product : Equals
    {
        string productPrefix();
        int productArity();
        object productElement(int n);
    }

    public abstract class Option : java.lang.Object
    {
        public abstract bool isEmpty();
        public bool isDefined() => !isEmpty();
        public abstract object get();
    }

    public sealed class Some : Option
    {
        private readonly object x;
        public Some(object x) { this.x = x; }
        public override bool isEmpty() => false;
        public override object get() => x;
        public override bool equals(object obj) => obj is Some o && runtime.BoxesRunTime.equals(o.x, x);
        public override int hashCode() => x == null ? 0 : x.GetHashCode();
        public override string toString() => "Some(" + java.lang.String.valueOf(x) + ")";
    }

    public sealed class None : Option
    {
        public static readonly None Instance = new None();
        private None() { }
        public override bool isEmpty() => true;
        public override object get() => throw new java.util.NoSuchElementException("None.get");
        public override string toString() => "None";
    }

    public class Tuple2 : java.lang.Object
    {
        private readonly object a, b;
        public Tuple2(object a, object b) { this.a = a; this.b = b; }
        public object _1() => a;
        public object _2() => b;
        public override bool equals(object obj) => obj is Tuple2 o && runtime.BoxesRunTime.equals(o.a, a) && runtime.BoxesRunTime.equals(o.b, b);
        public override int hashCode() => (a == null ? 0 : a.GetHashCode()) * 31 + (b == null ? 0 : b.GetHashCode());
        public override string toString() => "(" + java.lang.String.valueOf(a) + "," + java.lang.String.valueOf(b) + ")";
    }

    public static class Predef
    {
        // <:<[From, To]: the evidence that an element is a pair; applying it gives the element as To.
        public abstract class LessColonLess : runtime.AbstractFunction1 { }
    }
}
