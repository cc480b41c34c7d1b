// Stand-in for java.lang.ThreadLocal: a value per thread, made by initialValue() on the thread's first
// get(). Hands on to System.Threading.ThreadLocal.
namespace java.lang
{
    public class ThreadLocal : Object
    {
        private readonly global::System.Threading.ThreadLocal<object> values;

        public ThreadLocal()
        {
            values = new global::System.Threading.ThreadLocal<object>(initialValue);
        }

        protected virtual object initialValue() => null;

        public virtual object get() => values.Value;
    }
}
