// Stand-in for java.util.concurrent.ConcurrentLinkedQueue: an unbounded first-in, first-out queue
// that threads may share. It hands on to global::System.Collections.Concurrent.ConcurrentQueue.
using java.lang;

namespace java.util.concurrent
{
    public class ConcurrentLinkedQueue : AbstractCollection, Queue
    {
        private readonly global::System.Collections.Concurrent.ConcurrentQueue<object> items = new global::System.Collections.Concurrent.ConcurrentQueue<object>();

        public ConcurrentLinkedQueue() { }

        public ConcurrentLinkedQueue(Collection c) { addAll(c); }

        public override int size() => items.Count;

        public override bool isEmpty() => items.IsEmpty;

        /// <summary>
        /// Iterates a snapshot; Java's iterator may see later changes.
        /// </summary>
        public override Iterator iterator() => new SnapshotIterator(items.ToArray(), null);

        public override bool add(object o) => offer(o);

        public bool offer(object o)
        {
            if (o == null) throw new NullPointerException();
            items.Enqueue(o);
            return true;
        }

        public object poll() => items.TryDequeue(out object o) ? o : null;

        public object peek() => items.TryPeek(out object o) ? o : null;
    }
}
