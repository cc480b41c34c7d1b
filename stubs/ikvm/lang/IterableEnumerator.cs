// Stand-in for the IKVM runtime's ikvm.lang.IterableEnumerator: a .NET IEnumerator over a
// java.lang.Iterable, so a Java collection can be walked by foreach. It hands on to the
// Iterable's java.util.Iterator.
namespace ikvm.lang
{
    public sealed class IterableEnumerator : global::System.Collections.IEnumerator
    {
        private readonly java.lang.Iterable iterable;
        private java.util.Iterator iterator;
        private object current;

        public IterableEnumerator(java.lang.Iterable iterable)
        {
            this.iterable = iterable;
            this.iterator = iterable.iterator();
        }

        public object Current
        {
            get { return current; }
        }

        public bool MoveNext()
        {
            if (!iterator.hasNext())
            {
                return false;
            }
            current = iterator.next();
            return true;
        }

        public void Reset()
        {
            iterator = iterable.iterator();
            current = null;
        }
    }
}
