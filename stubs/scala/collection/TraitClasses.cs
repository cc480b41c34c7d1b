// Stand-in for the Scala trait implementation classes (Trait$class, the static halves of the collection
// traits, here TraitClass) that the akka.util.ByteString pieces forward to, with their Initialize ($init$)
// hooks. The symbolic members keep the names of their ByteString forwarders: FoldLeft (/:), FoldRight (:\),
// FoldSameType (/:\), PrependElement (+:) and AppendElement (:+). A plain stand-in: each helper computes
// what its forwarder asks over the collection's iterator, apply and length, and builds collection results
// with the collection's own newBuilder (or the CanBuildFrom it is given). Elems holds the shared plumbing.
using System;
using System.Collections.Generic;
using System.Linq;
using scala.runtime;

namespace scala.collection
{
    internal static class Elems
    {
        /// <summary>
        /// When coll is an Iterator, this drains it. So nonEmpty, headOption and the other helpers
        /// leave the iterator empty, unlike Scala, where nonEmpty only calls hasNext.
        /// </summary>
        internal static List<object> of(object coll)
        {
            var xs = new List<object>();
            Iterator it = coll is GenIterableLike g ? g.iterator() : (Iterator)coll;
            while (it.hasNext()) xs.Add(it.next());
            return xs;
        }

        internal static object build(mutable.Builder b, IEnumerable<object> xs)
        {
            foreach (object x in xs) b.add(x);
            return b.result();
        }

        internal static object repr(object self, IEnumerable<object> xs) => build(((generic.HasNewBuilder)self).newBuilder(), xs);

        internal static object with(generic.CanBuildFrom bf, object self, IEnumerable<object> xs) => build(bf.apply(self), xs);

        internal static bool test(Function1 p, object x) => BoxesRunTime.unboxToBoolean(p.apply(x));

        internal static Option option(IEnumerable<object> xs) { foreach (object x in xs) return new Some(x); return None.Instance; }

        internal static object reduce(List<object> xs, Func<object, object, object> op, string name)
        {
            if (xs.Count == 0) throw new java.lang.UnsupportedOperationException("empty." + name);
            return xs.Skip(1).Aggregate(xs[0], op);
        }

        internal static int indexOfSlice(List<object> xs, List<object> slice, int from)
        {
            for (int i = System.Math.Max(from, 0); i + slice.Count <= xs.Count; i++)
            {
                if (Enumerable.Range(0, slice.Count).All(j => BoxesRunTime.equals(xs[i + j], slice[j]))) return i;
            }
            return -1;
        }

        // Removes from xs one occurrence of each element of ys (diff), or keeps only those (intersect).
        internal static List<object> multiset(List<object> xs, List<object> ys, bool keep)
        {
            var rest = new List<object>(ys);
            var result = new List<object>();
            foreach (object x in xs)
            {
                int at = rest.FindIndex(y => BoxesRunTime.equals(x, y));
                if (at >= 0) rest.RemoveAt(at);
                if ((at >= 0) == keep) result.Add(x);
            }
            return result;
        }

        internal static List<object> sort(List<object> xs, Comparison<object> cmp)
        {
            // List.Sort is not stable: order by the comparison, then by position.
            return xs.Select((x, i) => (x, i)).OrderBy(p => p, Comparer<(object x, int i)>.Create((a, b) => { int c = cmp(a.x, b.x); return c != 0 ? c : a.i.CompareTo(b.i); })).Select(p => p.x).ToList();
        }

        internal static Iterator reprs(object self, IEnumerable<IEnumerable<object>> parts) => new PlainIterator(parts.Select(p => repr(self, p)).ToList());
    }

    public static class GenTraversableOnceClass
    {
        public static void Initialize(object self) { }
        public static object FoldSameType(TraversableOnce self, object z, Function2 op) => TraversableOnceClass.fold(self, z, op);
    }

    public static class TraversableOnceClass
    {
        public static void Initialize(object self) { }
        public static immutable.List reversed(TraversableOnce self) { var xs = Elems.of(self); xs.Reverse(); return new immutable.List(xs); }
        public static bool nonEmpty(TraversableOnce self) => Elems.of(self).Count > 0;
        public static int count(TraversableOnce self, Function1 p) => Elems.of(self).Count(x => Elems.test(p, x));
        public static Option collectFirst(TraversableOnce self, PartialFunction pf) => Elems.option(Elems.of(self).Where(pf.isDefinedAt).Select(pf.apply));
        public static object FoldLeft(TraversableOnce self, object z, Function2 op) => Elems.of(self).Aggregate(z, op.apply);
        public static object FoldRight(TraversableOnce self, object z, Function2 op) => Enumerable.Reverse(Elems.of(self)).Aggregate(z, (acc, x) => op.apply(x, acc));
        public static Option reduceLeftOption(TraversableOnce self, Function2 op) { var xs = Elems.of(self); return xs.Count == 0 ? None.Instance : new Some(Elems.reduce(xs, op.apply, "reduceLeft")); }
        public static Option reduceRightOption(TraversableOnce self, Function2 op) { var xs = Elems.of(self); xs.Reverse(); return xs.Count == 0 ? None.Instance : new Some(Elems.reduce(xs, (acc, x) => op.apply(x, acc), "reduceRight")); }
        public static object reduce(TraversableOnce self, Function2 op) => Elems.reduce(Elems.of(self), op.apply, "reduceLeft");
        public static Option reduceOption(TraversableOnce self, Function2 op) => reduceLeftOption(self, op);
        public static object fold(TraversableOnce self, object z, Function2 op) => FoldLeft(self, z, op);
        public static object aggregate(TraversableOnce self, object z, Function2 seqop, Function2 combop) => FoldLeft(self, z, seqop);
        public static object sum(TraversableOnce self, math.Numeric num) => Elems.of(self).Aggregate(num.zero(), num.plus);
        public static object product(TraversableOnce self, math.Numeric num) => Elems.of(self).Aggregate(num.one(), num.times);
        public static object min(TraversableOnce self, math.Ordering cmp) => Elems.reduce(Elems.of(self), (a, b) => cmp.compare(a, b) <= 0 ? a : b, "min");
        public static object max(TraversableOnce self, math.Ordering cmp) => Elems.reduce(Elems.of(self), (a, b) => cmp.compare(a, b) >= 0 ? a : b, "max");
        /// <summary>
        /// f is applied again to the kept element at every step, unlike Scala's maxBy, which calls
        /// f once per element.
        /// </summary>
        public static object maxBy(TraversableOnce self, Function1 f, math.Ordering cmp) => Elems.reduce(Elems.of(self), (a, b) => cmp.compare(f.apply(a), f.apply(b)) >= 0 ? a : b, "maxBy");
        public static object minBy(TraversableOnce self, Function1 f, math.Ordering cmp) => Elems.reduce(Elems.of(self), (a, b) => cmp.compare(f.apply(a), f.apply(b)) <= 0 ? a : b, "minBy");
        public static void copyToBuffer(TraversableOnce self, mutable.Buffer dest) { foreach (object x in Elems.of(self)) dest.add(x); }
        public static void copyToArray(TraversableOnce self, object xs) => copyToArray(self, xs, 0);
        public static void copyToArray(TraversableOnce self, object xs, int start)
        {
            // A Scala array of a primitive type is a .NET array of that type: store each boxed
            // element as the array's element type.
            var array = (Array)xs;
            Type t = array.GetType().GetElementType();
            int i = start;
            foreach (object x in Elems.of(self))
            {
                if (i >= array.Length) break;
                array.SetValue(t.IsPrimitive && x is java.lang.Number n ? Convert.ChangeType(n.longValue(), t) : x, i++);
            }
        }
        public static immutable.List toList(TraversableOnce self) => new immutable.List(Elems.of(self));
        public static immutable.Set toSet(TraversableOnce self) => new PlainSet(Elems.of(self));
        public static immutable.Vector toVector(TraversableOnce self) => new immutable.Vector(Elems.of(self));
        public static immutable.Map toMap(TraversableOnce self, Predef.LessColonLess ev) => new PlainMap(Elems.of(self).Select(ev.apply));
        public static string mkString(TraversableOnce self, string start, string sep, string end) => addString(self, new mutable.StringBuilder(), start, sep, end).toString();
        public static string mkString(TraversableOnce self, string sep) => mkString(self, "", sep, "");
        public static string mkString(TraversableOnce self) => mkString(self, "");
        public static mutable.StringBuilder addString(TraversableOnce self, mutable.StringBuilder b, string start, string sep, string end)
            => b.append(start).append(string.Join(sep, Elems.of(self).Select(java.lang.String.valueOf))).append(end);
        public static mutable.StringBuilder addString(TraversableOnce self, mutable.StringBuilder b, string sep) => addString(self, b, "", sep, "");
        public static mutable.StringBuilder addString(TraversableOnce self, mutable.StringBuilder b) => addString(self, b, "");
    }

    public static class ParallelizableClass
    {
        public static void Initialize(object self) { }
        /// <summary>
        /// This gives a strict sequential copy, not a parallel collection, so later operations on
        /// it run on one thread, unlike Scala's par.
        /// </summary>
        public static Parallel par(Parallelizable self) => new PlainSeq(Elems.of(self));
    }

    public static class TraversableLikeClass
    {
        public static void Initialize(object self) { }
        public static object scanLeft(TraversableLike self, object z, Function2 op, generic.CanBuildFrom bf)
        {
            var acc = new List<object> { z };
            foreach (object x in Elems.of(self)) acc.Add(op.apply(acc[acc.Count - 1], x));
            return Elems.with(bf, self, acc);
        }
        public static object scanRight(TraversableLike self, object z, Function2 op, generic.CanBuildFrom bf)
        {
            var acc = new List<object> { z };
            foreach (object x in Enumerable.Reverse(Elems.of(self))) acc.Add(op.apply(x, acc[acc.Count - 1]));
            acc.Reverse();
            return Elems.with(bf, self, acc);
        }
        public static Option headOption(TraversableLike self) => Elems.option(Elems.of(self));
        public static Option lastOption(TraversableLike self) => Elems.option(Enumerable.Reverse(Elems.of(self)));
        public static object sliceWithKnownDelta(TraversableLike self, int from, int until, int delta) => sliceWithKnownBound(self, from, until);
        public static object sliceWithKnownBound(TraversableLike self, int from, int until)
        {
            int lo = System.Math.Max(from, 0);
            return Elems.repr(self, Elems.of(self).Skip(lo).Take(System.Math.Max(until - lo, 0)));
        }
        public static Iterator tails(TraversableLike self) { var xs = Elems.of(self); return Elems.reprs(self, Enumerable.Range(0, xs.Count + 1).Select(i => xs.Skip(i))); }
        public static Iterator inits(TraversableLike self) { var xs = Elems.of(self); return Elems.reprs(self, Enumerable.Range(0, xs.Count + 1).Select(i => xs.Take(xs.Count - i))); }
        public static Traversable toTraversable(TraversableLike self) => (Traversable)self;
        public static object to(TraversableLike self, generic.CanBuildFrom cbf) => Elems.build(cbf.apply(), Elems.of(self));
        public static string stringPrefix(TraversableLike self)
        {
            // The class name without its package, cut at the first '$' (so a nested class shows its outer class).
            string name = java.lang.Object.instancehelper_getClass(self).getName();
            name = name.Substring(name.LastIndexOf('.') + 1);
            int cut = name.IndexOf('$');
            return cut < 0 ? name : name.Substring(0, cut);
        }
        /// <summary>
        /// The filter runs eagerly, once, right here, unlike Scala's withFilter, which defers p to
        /// each later map, flatMap or foreach.
        /// </summary>
        public static generic.FilterMonadic withFilter(TraversableLike self, Function1 p) => new PlainSeq(Elems.of(self).Where(x => Elems.test(p, x)));
        /// <summary>
        /// Keys keep first-seen order and each group keeps element order, unlike Scala's groupBy,
        /// which gives a hash map with no set key order.
        /// </summary>
        public static immutable.Map groupBy(TraversableLike self, Function1 f)
        {
            var keys = new List<object>();
            var groups = new List<List<object>>();
            foreach (object x in Elems.of(self))
            {
                object k = f.apply(x);
                int at = keys.FindIndex(y => BoxesRunTime.equals(k, y));
                if (at < 0) { keys.Add(k); groups.Add(new List<object>()); at = keys.Count - 1; }
                groups[at].Add(x);
            }
            return new PlainMap(keys.Select((k, i) => (object)new Tuple2(k, Elems.repr(self, groups[i]))));
        }
    }

    public static class GenTraversableClass { public static void Initialize(object self) { } }
    public static class TraversableClass { public static void Initialize(object self) { } }
    public static class GenIterableClass { public static void Initialize(object self) { } }

    public static class IterableLikeClass
    {
        public static void Initialize(object self) { }
        public static Iterable toIterable(IterableLike self) => (Iterable)self;
        public static Iterator toIterator(IterableLike self) => self.iterator();
        public static Iterator grouped(IterableLike self, int size) => sliding(self, size, size);
        public static Iterator sliding(IterableLike self, int size) => sliding(self, size, 1);
        public static Iterator sliding(IterableLike self, int size, int step)
        {
            if (size <= 0 || step <= 0) throw new java.lang.IllegalArgumentException("size=" + size + " and step=" + step + ", but both must be positive");
            var xs = Elems.of(self);
            var windows = new List<IEnumerable<object>>();
            for (int i = 0; i < xs.Count; i += step)
            {
                windows.Add(xs.Skip(i).Take(size));
                if (i + size >= xs.Count) break;
            }
            return Elems.reprs(self, windows);
        }
        public static object zipAll(IterableLike self, GenIterable that, object thisElem, object thatElem, generic.CanBuildFrom bf)
        {
            var xs = Elems.of(self);
            var ys = Elems.of(that);
            int n = System.Math.Max(xs.Count, ys.Count);
            return Elems.with(bf, self, Enumerable.Range(0, n).Select(i => (object)new Tuple2(i < xs.Count ? xs[i] : thisElem, i < ys.Count ? ys[i] : thatElem)));
        }
        public static immutable.Stream toStream(IterableLike self) => new immutable.Stream(Elems.of(self));
        public static bool canEqual(IterableLike self, object that) => true;
    }

    public static class IterableClass { public static void Initialize(object self) { } }

    public static class GenSeqLikeClass
    {
        public static void Initialize(object self) { }
        public static bool isDefinedAt(GenSeqLike self, int idx) => idx >= 0 && idx < self.length();
        public static int prefixLength(GenSeqLike self, Function1 p)
        {
            int i = 0;
            while (i < self.length() && Elems.test(p, self.apply(i))) i++;
            return i;
        }
        public static int indexOf(GenSeqLike self, object elem, int from)
        {
            for (int i = System.Math.Max(from, 0); i < self.length(); i++) if (BoxesRunTime.equals(elem, self.apply(i))) return i;
            return -1;
        }
        public static int lastIndexOf(GenSeqLike self, object elem) => lastIndexOf(self, elem, self.length() - 1);
        public static int lastIndexOf(GenSeqLike self, object elem, int end)
        {
            for (int i = System.Math.Min(end, self.length() - 1); i >= 0; i--) if (BoxesRunTime.equals(elem, self.apply(i))) return i;
            return -1;
        }
        public static int lastIndexWhere(GenSeqLike self, Function1 p)
        {
            for (int i = self.length() - 1; i >= 0; i--) if (Elems.test(p, self.apply(i))) return i;
            return -1;
        }
        public static bool startsWith(GenSeqLike self, GenSeq that) => Elems.indexOfSlice(Elems.of(self).Take(that.length()).ToList(), Elems.of(that), 0) == 0;
        public static bool equals(GenSeqLike self, object that)
            => that is GenSeq s && s.canEqual(self) && IndexedSeqOptimizedClass.sameElements(self, s);
    }

    public static class GenSeqClass { public static void Initialize(object self) { } }

    public static class SeqLikeClass
    {
        public static void Initialize(object self) { }
        public static int lastIndexOfSlice(SeqLike self, GenSeq that, int end)
        {
            var xs = Elems.of(self);
            var slice = Elems.of(that);
            for (int i = System.Math.Min(end, xs.Count - slice.Count); i >= 0; i--) if (Elems.indexOfSlice(xs, slice, i) == i) return i;
            return -1;
        }
        public static bool containsSlice(SeqLike self, GenSeq that) => Elems.indexOfSlice(Elems.of(self), Elems.of(that), 0) >= 0;
        public static bool contains(SeqLike self, object elem) => Elems.of(self).Any(x => BoxesRunTime.equals(x, elem));
        public static object union(SeqLike self, GenSeq that, generic.CanBuildFrom bf) => Elems.with(bf, self, Elems.of(self).Concat(Elems.of(that)));
        public static object diff(SeqLike self, GenSeq that) => Elems.repr(self, Elems.multiset(Elems.of(self), Elems.of(that), false));
        public static object intersect(SeqLike self, GenSeq that) => Elems.repr(self, Elems.multiset(Elems.of(self), Elems.of(that), true));
        public static object distinct(SeqLike self) => Elems.repr(self, PlainSet.Distinct(Elems.of(self)));
        public static object patch(SeqLike self, int from, GenSeq patch, int replaced, generic.CanBuildFrom bf)
        {
            var xs = Elems.of(self);
            int lo = System.Math.Max(from, 0);
            return Elems.with(bf, self, xs.Take(lo).Concat(Elems.of(patch)).Concat(xs.Skip(lo + System.Math.Max(replaced, 0))));
        }
        public static object updated(SeqLike self, int index, object elem, generic.CanBuildFrom bf)
        {
            var xs = Elems.of(self);
            if (index < 0 || index >= xs.Count) throw new java.lang.IndexOutOfBoundsException(index.ToString());
            xs[index] = elem;
            return Elems.with(bf, self, xs);
        }
        // elem +: this
        public static object PrependElement(SeqLike self, object elem, generic.CanBuildFrom bf) => Elems.with(bf, self, new[] { elem }.Concat(Elems.of(self)));
        // this :+ elem
        public static object AppendElement(SeqLike self, object elem, generic.CanBuildFrom bf) => Elems.with(bf, self, Elems.of(self).Concat(new[] { elem }));
        public static object padTo(SeqLike self, int len, object elem, generic.CanBuildFrom bf)
        {
            var xs = Elems.of(self);
            return Elems.with(bf, self, xs.Concat(Enumerable.Repeat(elem, System.Math.Max(len - xs.Count, 0))));
        }
        public static bool corresponds(SeqLike self, GenSeq that, Function2 p)
        {
            var xs = Elems.of(self);
            var ys = Elems.of(that);
            return xs.Count == ys.Count && xs.Zip(ys, (x, y) => BoxesRunTime.unboxToBoolean(p.apply(x, y))).All(b => b);
        }
        public static object sortWith(SeqLike self, Function2 lt)
            => Elems.repr(self, Elems.sort(Elems.of(self), (a, b) => BoxesRunTime.unboxToBoolean(lt.apply(a, b)) ? -1 : BoxesRunTime.unboxToBoolean(lt.apply(b, a)) ? 1 : 0));
        public static object sortBy(SeqLike self, Function1 f, math.Ordering ord) => Elems.repr(self, Elems.sort(Elems.of(self), (a, b) => ord.compare(f.apply(a), f.apply(b))));
        public static object sorted(SeqLike self, math.Ordering ord) => Elems.repr(self, Elems.sort(Elems.of(self), ord.compare));
        public static immutable.Range indices(SeqLike self) => new immutable.Range(0, self.length());
        /// <summary>
        /// This copies the elements into a strict sequence, unlike Scala's view, which is lazy and
        /// reflects the underlying collection.
        /// </summary>
        public static SeqView view(SeqLike self) => new PlainSeq(Elems.of(self));
        public static SeqView view(SeqLike self, int from, int until) => new PlainSeq(Elems.of(self).Skip(System.Math.Max(from, 0)).Take(System.Math.Max(until - System.Math.Max(from, 0), 0)));
        public static string toString(SeqLike self) => TraversableOnceClass.mkString((TraversableOnce)self, self.stringPrefix() + "(", ", ", ")");
    }

    public static class SeqClass { public static void Initialize(object self) { } }
    public static class IndexedSeqLikeClass { public static void Initialize(object self) { } }
    public static class IndexedSeqClass { public static void Initialize(object self) { } }

    public static class IndexedSeqOptimizedClass
    {
        public static void Initialize(object self) { }
        public static bool forall(IndexedSeqOptimized self, Function1 p) => Elems.of(self).All(x => Elems.test(p, x));
        public static bool exists(IndexedSeqOptimized self, Function1 p) => Elems.of(self).Any(x => Elems.test(p, x));
        public static Option find(IndexedSeqOptimized self, Function1 p) => Elems.option(Elems.of(self).Where(x => Elems.test(p, x)));
        public static object foldLeft(IndexedSeqOptimized self, object z, Function2 op) => Elems.of(self).Aggregate(z, op.apply);
        public static object foldRight(IndexedSeqOptimized self, object z, Function2 op) => Enumerable.Reverse(Elems.of(self)).Aggregate(z, (acc, x) => op.apply(x, acc));
        public static object reduceLeft(IndexedSeqOptimized self, Function2 op) => Elems.reduce(Elems.of(self), op.apply, "reduceLeft");
        public static object reduceRight(IndexedSeqOptimized self, Function2 op)
        {
            var xs = Elems.of(self);
            xs.Reverse();
            return Elems.reduce(xs, (acc, x) => op.apply(x, acc), "reduceRight");
        }
        public static object zip(IndexedSeqOptimized self, GenIterable that, generic.CanBuildFrom bf)
            => Elems.with(bf, self, Elems.of(self).Zip(Elems.of(that), (x, y) => (object)new Tuple2(x, y)));
        public static object zipWithIndex(IndexedSeqOptimized self, generic.CanBuildFrom bf)
            => Elems.with(bf, self, Elems.of(self).Select((x, i) => (object)new Tuple2(x, BoxesRunTime.boxToInteger(i))));
        public static bool sameElements(object self, GenIterable that)
        {
            var xs = Elems.of(self);
            var ys = Elems.of(that);
            return xs.Count == ys.Count && xs.Zip(ys, BoxesRunTime.equals).All(b => b);
        }
        public static int lengthCompare(IndexedSeqOptimized self, int len) => ((GenSeqLike)self).length() - len;
    }
}

namespace scala.collection.generic
{
    public static class GenericTraversableTemplateClass
    {
        public static void Initialize(object self) { }
        // The builder of the default immutable.IndexedSeq, a Vector.
        public static mutable.Builder genericBuilder(GenericTraversableTemplate self) => new PlainBuilder(xs => new immutable.Vector(xs));
    }
}

namespace scala.collection.immutable
{
    public static class TraversableClass { public static void Initialize(object self) { } }
    public static class IterableClass { public static void Initialize(object self) { } }
    public static class SeqClass { public static void Initialize(object self) { } }
    public static class IndexedSeqClass { public static void Initialize(object self) { } }
}
