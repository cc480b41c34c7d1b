// Plain collections for the Scala stand-in: PlainSeq, a strict sequence over an array of elements (what
// the trait helpers give back for a view, a parallel or a filtered collection, and the base of
// immutable Vector, List, Stream and Range), with its iterator and builder, the set and map that toSet,
// toMap and groupBy give, and mutable.StringBuilder over System.Text.StringBuilder.
using System;
using System.Collections.Generic;
using System.Linq;

namespace scala.collection
{
    public class PlainSeq : java.lang.Object, immutable.IndexedSeq, SeqView, Parallel
    {
        internal readonly object[] elems;

        internal PlainSeq(IEnumerable<object> xs) { elems = xs.ToArray(); }

        public object apply(int idx)
        {
            if (idx < 0 || idx >= elems.Length) throw new java.lang.IndexOutOfBoundsException(idx.ToString());
            return elems[idx];
        }

        public int length() => elems.Length;

        public Iterator iterator() => new PlainIterator(elems);

        public virtual mutable.Builder newBuilder() => new PlainBuilder(xs => new immutable.Vector(xs));

        public string stringPrefix() => TraversableLikeClass.stringPrefix(this);

        public bool canEqual(object that) => true;

        public override bool equals(object that) => GenSeqLikeClass.equals(this, that);

        /// <summary>
        /// The hash folds the elements with multiplier 31 from a seed of the length, not with
        /// Scala's MurmurHash3 sequence hash, so hash values differ from Scala's.
        /// </summary>
        public override int hashCode() => elems.Aggregate(elems.Length, (h, x) => h * 31 + (x == null ? 0 : x.GetHashCode()));

        public override string toString() => SeqLikeClass.toString(this);
    }

    internal sealed class PlainIterator : java.lang.Object, Iterator
    {
        private readonly IList<object> xs;
        private int i;
        internal PlainIterator(IList<object> xs) { this.xs = xs; }
        public bool hasNext() => i < xs.Count;
        public object next()
        {
            if (i >= xs.Count) throw new java.util.NoSuchElementException("next on empty iterator");
            return xs[i++];
        }
    }

    internal sealed class PlainBuilder : java.lang.Object, mutable.Builder
    {
        private readonly List<object> xs = new List<object>();
        private readonly Func<List<object>, object> make;
        internal PlainBuilder(Func<List<object>, object> make) { this.make = make; }
        public mutable.Builder add(object elem) { xs.Add(elem); return this; }
        public object result() => make(new List<object>(xs));
    }

    internal sealed class PlainSet : PlainSeq, immutable.Set
    {
        internal PlainSet(IEnumerable<object> xs) : base(Distinct(xs)) { }

        internal static IEnumerable<object> Distinct(IEnumerable<object> xs)
        {
            var seen = new List<object>();
            foreach (object x in xs)
            {
                if (!seen.Any(y => runtime.BoxesRunTime.equals(x, y))) seen.Add(x);
            }
            return seen;
        }

        public override mutable.Builder newBuilder() => new PlainBuilder(xs => new PlainSet(xs));
    }

    // A map as its (key, value) pairs in first-insertion order; a later pair for a key replaces the value.
    internal sealed class PlainMap : PlainSeq, immutable.Map
    {
        internal PlainMap(IEnumerable<object> pairs) : base(Merge(pairs)) { }

        private static IEnumerable<object> Merge(IEnumerable<object> pairs)
        {
            var result = new List<Tuple2>();
            foreach (Tuple2 p in pairs)
            {
                int at = result.FindIndex(q => runtime.BoxesRunTime.equals(q._1(), p._1()));
                if (at < 0) result.Add(p); else result[at] = p;
            }
            return result;
        }

        public override mutable.Builder newBuilder() => new PlainBuilder(xs => new PlainMap(xs));
    }
}

namespace scala.collection.immutable
{
    public sealed class Vector : PlainSeq
    {
        internal Vector(IEnumerable<object> xs) : base(xs) { }
    }

    /// <summary>
    /// This computes all elements up front, unlike Scala's Stream, whose tail is evaluated lazily.
    /// </summary>
    public sealed class Stream : PlainSeq
    {
        internal Stream(IEnumerable<object> xs) : base(xs) { }
        public override mutable.Builder newBuilder() => new PlainBuilder(xs => new Stream(xs));
    }

    public sealed class List : PlainSeq
    {
        public static readonly List Nil = new List(new object[0]);

        internal List(IEnumerable<object> xs) : base(xs) { }

        // x :: this
        public List Prepend(object x) => new List(new[] { x }.Concat(elems));

        public override mutable.Builder newBuilder() => new PlainBuilder(xs => new List(xs));
    }

    public sealed class Range : PlainSeq
    {
        internal Range(int start, int end) : base(Enumerable.Range(start, System.Math.Max(0, end - start)).Select(i => (object)java.lang.Integer.valueOf(i))) { }
    }
}

namespace scala.collection.mutable
{
    public sealed class StringBuilder : java.lang.Object
    {
        private readonly System.Text.StringBuilder sb = new System.Text.StringBuilder();
        public StringBuilder append(string s) { sb.Append(s); return this; }
        public int length() => sb.Length;
        public override string toString() => sb.ToString();
    }
}
