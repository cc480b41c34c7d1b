// Stand-in for akka.util.ByteIterator: an iterator over a slice of one byte array, with the searches
// and the foreach that the akka.util.ByteString pieces call on it. Hands on to nothing.
namespace akka.util
{
    public class ByteIterator : java.lang.Object, scala.collection.Iterator
    {
        private readonly byte[] array;
        private int from;
        private readonly int until;

        public ByteIterator(byte[] array, int from, int until)
        {
            this.array = array;
            this.from = from;
            this.until = until;
        }

        public bool hasNext() => from < until;

        public object next()
        {
            if (from >= until) throw new java.util.NoSuchElementException("next on empty iterator");
            return scala.runtime.BoxesRunTime.boxToByte(array[from++]);
        }

        // The position (counted from here) of the first element that satisfies p, or -1; consumes the iterator up to it.
        public virtual int indexWhere(scala.Function1 p)
        {
            for (int i = 0; hasNext(); i++)
            {
                if (scala.runtime.BoxesRunTime.unboxToBoolean(p.apply(next()))) return i;
            }
            return -1;
        }

        public virtual int indexOf(object elem)
        {
            for (int i = 0; hasNext(); i++)
            {
                if (scala.runtime.BoxesRunTime.equals(elem, next())) return i;
            }
            return -1;
        }

        public virtual void ForEach(scala.Function1 f)
        {
            while (hasNext()) f.apply(next());
        }

        public virtual void ForEachUnit(scala.Function1 f) => ForEach(f);
    }
}
