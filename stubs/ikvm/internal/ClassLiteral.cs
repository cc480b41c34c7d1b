// Stand-in for the IKVM runtime's ikvm.internal helpers: ClassLiteral<T> (the Java class literal
// T.class), CallerID (the caller token some runtime calls take) and Serialization (Java
// serialization hooks of IKVM; here they hand on to .NET's SerializationInfo).
using System.Runtime.Serialization;

namespace ikvm.@internal
{
    public static class ClassLiteral<T>
    {
        public static java.lang.Class Value => java.lang.Class.forType(typeof(T));
    }

    public abstract class CallerID
    {
        protected CallerID() { }
    }
}
