// Stand-in for java.lang.Object (IKVM maps it onto global::System.Object). It is a real base class: Equals,
// GetHashCode and ToString call equals, hashCode and toString, so .NET collections honour the
// project's overrides. The instancehelper_* statics are IKVM's forms of these calls on any object.
using System.Runtime.CompilerServices;

namespace java.lang
{
    public class Object
    {
        public virtual bool equals(object obj) => ReferenceEquals(this, obj);

        public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);

        public virtual string toString() => getClass().getName() + "@" + Integer.toHexString(hashCode());

        public Class getClass() => Class.forType(GetType());

        protected virtual object clone() => MemberwiseClone();

        public sealed override bool Equals(object obj) => equals(obj);

        public sealed override int GetHashCode() => hashCode();

        public sealed override string ToString() => toString();

        public static Class instancehelper_getClass(object o) => Class.forType(o.GetType());

        public static bool instancehelper_equals(object o, object other) => o.Equals(other);

        public static int instancehelper_hashCode(object o) => o is string s ? String.instancehelper_hashCode(s) : o.GetHashCode();

        public static string instancehelper_toString(object o) => String.valueOf(o);

        // Java's hook before an object is collected; .NET's collector does not call it.
        protected internal virtual void finalize() { }
    }
}
