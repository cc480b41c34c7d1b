// Stand-in for the java.util collection classes: ArrayList, HashSet, LinkedHashSet, TreeSet,
// HashMap, LinkedHashMap, IdentityHashMap, ArrayDeque, Stack, and the Collections and Arrays
// helpers. Hash collections hold keys by equals/hashCode (java.lang.Object forwards Equals and
// GetHashCode to them) and iterate in insertion order; IdentityHashMap compares by reference; tree
// collections keep their comparator's order; Collections.sort is stable.
using System.Collections.Generic;
using System.Linq;
using java.lang;

namespace java.util
{
    public abstract class AbstractCollection : java.lang.Object, Collection
    {
        public abstract Iterator iterator();
        public abstract int size();
        public virtual bool isEmpty() => size() == 0;
        public virtual bool add(object o) => throw new UnsupportedOperationException();
        public virtual bool contains(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (object.Equals(it.next(), o)) return true;
            }
            return false;
        }
        public virtual bool remove(object o)
        {
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (object.Equals(it.next(), o)) { it.remove(); return true; }
            }
            return false;
        }
        public virtual bool addAll(Collection c)
        {
            bool changed = false;
            foreach (object o in c.toArray()) changed |= add(o);
            return changed;
        }
        public virtual bool containsAll(Collection c) => c.toArray().All(contains);
        public virtual bool removeAll(Collection c)
        {
            bool changed = false;
            for (Iterator it = iterator(); it.hasNext();)
            {
                if (c.contains(it.next())) { it.remove(); changed = true; }
            }
            return changed;
        }
        public virtual void clear()
        {
            for (Iterator it = iterator(); it.hasNext();) { it.next(); it.remove(); }
        }
        public virtual object[] toArray()
        {
            var l = new List<object>();
            for (Iterator it = iterator(); it.hasNext();) l.Add(it.next());
            return l.ToArray();
        }
        public virtual object[] toArray(object[] a)
        {
            object[] src = toArray();
            object[] dst = a.Length >= src.Length ? a : (object[])global::System.Array.CreateInstance(a.GetType().GetElementType(), src.Length);
            global::System.Array.Copy(src, dst, src.Length);
            if (dst.Length > src.Length) dst[src.Length] = null;
            return dst;
        }
        public override string toString() => "[" + string.Join(", ", toArray().Select(o => ReferenceEquals(o, this) ? "(this Collection)" : String.valueOf(o))) + "]";
    }

    /// <summary>An iterator over a snapshot whose remove hands on to the owner.</summary>
    internal sealed class SnapshotIterator : java.lang.Object, Iterator
    {
        private readonly object[] items;
        private readonly global::System.Action<object> onRemove;
        private int position = 0;

        /// <summary>
        /// Iteration runs over a copy taken at the start, so changing the owner meanwhile never
        /// throws ConcurrentModificationException, unlike Java's fail-fast iterators.
        /// </summary>
        internal SnapshotIterator(object[] items, global::System.Action<object> onRemove)
        {
            this.items = items;
            this.onRemove = onRemove;
        }

        public bool hasNext() => position < items.Length;
        public object next()
        {
            if (position >= items.Length) throw new NoSuchElementException();
            return items[position++];
        }
        /// <summary>
        /// Calling remove before next reads index -1, and calling it twice removes again. Java
        /// throws IllegalStateException in both cases.
        /// </summary>
        public void remove()
        {
            if (onRemove == null) throw new UnsupportedOperationException();
            onRemove(items[position - 1]);
        }
    }

    public abstract class AbstractList : AbstractCollection, List
    {
        public abstract object get(int index);
        public virtual object set(int index, object element) => throw new UnsupportedOperationException();
        public virtual void add(int index, object element) => throw new UnsupportedOperationException();
        public virtual object remove(int index) => throw new UnsupportedOperationException();
        public override bool add(object o) { add(size(), o); return true; }
        public virtual int indexOf(object o)
        {
            for (int i = 0; i < size(); i++) if (object.Equals(get(i), o)) return i;
            return -1;
        }
        public override bool contains(object o) => indexOf(o) >= 0;
        public override bool remove(object o)
        {
            int i = indexOf(o);
            if (i < 0) return false;
            remove(i);
            return true;
        }
        public override Iterator iterator() => new ListItr(this);
        /// <summary>
        /// This returns a copy, unlike Java, where subList is a view that writes through to the
        /// list.
        /// </summary>
        public virtual List subList(int fromIndex, int toIndex)
        {
            var l = new ArrayList(toIndex - fromIndex);
            for (int i = fromIndex; i < toIndex; i++) l.add(get(i));
            return l;
        }
        public override bool equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (!(obj is List other) || other.size() != size()) return false;
            for (int i = 0; i < size(); i++) if (!object.Equals(get(i), other.get(i))) return false;
            return true;
        }
        public override int hashCode()
        {
            int h = 1;
            for (int i = 0; i < size(); i++) { object o = get(i); h = unchecked(31 * h + (o == null ? 0 : java.lang.Object.instancehelper_hashCode(o))); }
            return h;
        }

        private sealed class ListItr : java.lang.Object, ListIterator
        {
            private readonly AbstractList list;
            private int cursor;
            internal ListItr(AbstractList list) { this.list = list; }
            public bool hasNext() => cursor < list.size();
            public object next()
            {
                if (cursor >= list.size()) throw new NoSuchElementException();
                return list.get(cursor++);
            }
            public void remove() => list.remove(--cursor);
        }
    }

    [global::System.Serializable]
    public class ArrayList : AbstractList, RandomAccess
    {
        internal readonly List<object> items;
        public ArrayList() { items = new List<object>(); }
        public ArrayList(int capacity)
        {
            if (capacity < 0) throw new IllegalArgumentException("Illegal Capacity: " + capacity);
            items = new List<object>(capacity);
        }
        public ArrayList(Collection c) { items = new List<object>(c.toArray()); }
        public override int size() => items.Count;
        public override object get(int index) { Check(index, items.Count); return items[index]; }
        public override object set(int index, object element) { Check(index, items.Count); object old = items[index]; items[index] = element; return old; }
        public override void add(int index, object element) { Check(index, items.Count + 1); items.Insert(index, element); }
        public override bool add(object o) { items.Add(o); return true; }
        public override object remove(int index) { Check(index, items.Count); object old = items[index]; items.RemoveAt(index); return old; }
        public override void clear() => items.Clear();
        public override object[] toArray() => items.ToArray();
        public override bool addAll(Collection c) { object[] a = c.toArray(); items.AddRange(a); return a.Length > 0; }
        internal static void Check(int index, int bound)
        {
            if (index < 0 || index >= bound) throw new IndexOutOfBoundsException("Index: " + index + ", Size: " + (bound));
        }
    }

    public class Stack : ArrayList
    {
        public object push(object o) { add(o); return o; }
        public object pop() { if (size() == 0) throw new EmptyStackException(); return remove(size() - 1); }
        public object peek() { if (size() == 0) throw new EmptyStackException(); return get(size() - 1); }
        public bool empty() => size() == 0;
    }

    public class ArrayDeque : AbstractCollection, Deque
    {
        private readonly LinkedList<object> items = new LinkedList<object>();
        public ArrayDeque() { }
        public ArrayDeque(Collection c) { foreach (object o in c.toArray()) items.AddLast(o); }
        public override int size() => items.Count;
        /// <summary>
        /// Removal through this iterator takes out the first element equal to the one returned, not
        /// that node. With duplicates this can differ from Java, which removes the exact element
        /// returned.
        /// </summary>
        public override Iterator iterator() => new SnapshotIterator(items.ToArray(), o => items.Remove(o));
        public override bool add(object o) { addLast(o); return true; }
        public bool offer(object o) { addLast(o); return true; }
        public void addFirst(object o) { if (o == null) throw new NullPointerException(); items.AddFirst(o); }
        public void addLast(object o) { if (o == null) throw new NullPointerException(); items.AddLast(o); }
        public void push(object o) => addFirst(o);
        public object pop() { if (items.Count == 0) throw new NoSuchElementException(); return pollFirst(); }
        public object poll() => pollFirst();
        public object peek() => peekFirst();
        public object pollFirst() { if (items.Count == 0) return null; object o = items.First.Value; items.RemoveFirst(); return o; }
        public object pollLast() { if (items.Count == 0) return null; object o = items.Last.Value; items.RemoveLast(); return o; }
        public object peekFirst() => items.Count == 0 ? null : items.First.Value;
        public object peekLast() => items.Count == 0 ? null : items.Last.Value;
        /// <summary>
        /// Removal here also takes out the first equal element from the front, not the one just
        /// returned from the back as Java does.
        /// </summary>
        public Iterator descendingIterator() => new SnapshotIterator(items.Reverse().ToArray(), o => items.Remove(o));
        public ArrayDeque(int numElements) { }
    }

    /// <summary>Key wrapper so that null keys and equals/hashCode (or identity) work in a Dictionary.</summary>
    internal readonly struct Key
    {
        internal readonly object Value;
        internal Key(object value) { Value = value; }
    }

    internal sealed class KeyComparer : IEqualityComparer<Key>
    {
        internal static readonly KeyComparer ByValue = new KeyComparer(false);
        internal static readonly KeyComparer ByIdentity = new KeyComparer(true);
        private readonly bool identity;
        private KeyComparer(bool identity) { this.identity = identity; }
        public bool Equals(Key a, Key b) => identity ? ReferenceEquals(a.Value, b.Value) : object.Equals(a.Value, b.Value);
        public int GetHashCode(Key k) => k.Value == null ? 0 : identity ? global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(k.Value) : k.Value.GetHashCode();
    }

    public sealed class MapEntry : java.lang.Object, Map.Entry
    {
        private readonly object key;
        private object value;
        internal MapEntry(object key, object value) { this.key = key; this.value = value; }
        public object getKey() => key;
        public object getValue() => value;
        public object setValue(object v) { object old = value; value = v; return old; }
        public override bool equals(object obj) => obj is Map.Entry e && object.Equals(key, e.getKey()) && object.Equals(value, e.getValue());
        public override int hashCode() => (key == null ? 0 : java.lang.Object.instancehelper_hashCode(key)) ^ (value == null ? 0 : java.lang.Object.instancehelper_hashCode(value));
        public override string toString() => String.valueOf(key) + "=" + String.valueOf(value);
    }

    public abstract class AbstractMap : java.lang.Object, Map
    {
        internal abstract IEnumerable<MapEntry> Entries();
        internal abstract MapEntry Find(object key);
        public abstract object put(object key, object value);
        public abstract object remove(object key);
        public abstract int size();
        public virtual bool isEmpty() => size() == 0;
        public virtual object get(object key) => Find(key)?.getValue();
        public virtual bool containsKey(object key) => Find(key) != null;
        public virtual bool containsValue(object value) => Entries().Any(e => object.Equals(e.getValue(), value));
        public virtual void putAll(Map m)
        {
            foreach (Map.Entry e in m.entrySet().toArray()) put(e.getKey(), e.getValue());
        }
        public virtual void clear()
        {
            foreach (MapEntry e in Entries().ToArray()) remove(e.getKey());
        }
        public virtual Set keySet() => new View(this, Entries().Select(e => e.getKey()), k => remove(k));
        /// <summary>
        /// Removal through this view's iterator throws UnsupportedOperationException, unlike Java's
        /// HashMap, whose values view supports it.
        /// </summary>
        public virtual Collection values() => new View(this, Entries().Select(e => e.getValue()), null);
        public virtual Set entrySet() => new View(this, Entries(), e => remove(((Map.Entry)e).getKey()));
        public override bool equals(object obj)
        {
            if (ReferenceEquals(obj, this)) return true;
            if (!(obj is Map m) || m.size() != size()) return false;
            return Entries().All(e => m.containsKey(e.getKey()) && object.Equals(e.getValue(), m.get(e.getKey())));
        }
        public override int hashCode() => Entries().Sum(e => (long)e.hashCode()) is long s ? (int)s : 0;
        public override string toString() => "{" + string.Join(", ", Entries().Select(e => e.toString())) + "}";

        /// <summary>A key, value or entry view of a map: iteration sees the entries at its start.</summary>
        private sealed class View : AbstractCollection, Set
        {
            private readonly AbstractMap map;
            private readonly IEnumerable<object> source;
            private readonly global::System.Action<object> onRemove;
            internal View(AbstractMap map, IEnumerable<object> source, global::System.Action<object> onRemove)
            {
                this.map = map;
                this.source = source;
                this.onRemove = onRemove;
            }
            public override int size() => map.size();
            public override Iterator iterator() => new SnapshotIterator(source.ToArray(), onRemove);
        }
    }

    [global::System.Serializable]
    public class HashMap : AbstractMap
    {
        private readonly Dictionary<Key, LinkedListNode<MapEntry>> index;
        private readonly LinkedList<MapEntry> order = new LinkedList<MapEntry>();
        public HashMap() : this(KeyComparer.ByValue) { }
        public HashMap(int capacity) : this(KeyComparer.ByValue) { }
        public HashMap(Map m) : this(KeyComparer.ByValue) { putAll(m); }
        internal HashMap(KeyComparer comparer) { index = new Dictionary<Key, LinkedListNode<MapEntry>>(comparer); }
        internal override IEnumerable<MapEntry> Entries() => order;
        internal override MapEntry Find(object key) => index.TryGetValue(new Key(key), out var n) ? n.Value : null;
        public override int size() => order.Count;
        public override object put(object key, object value)
        {
            if (index.TryGetValue(new Key(key), out var n)) return n.Value.setValue(value);
            index[new Key(key)] = order.AddLast(new MapEntry(key, value));
            return null;
        }
        public override object remove(object key)
        {
            if (!index.Remove(new Key(key), out var n)) return null;
            order.Remove(n);
            return n.Value.getValue();
        }
        public override void clear() { index.Clear(); order.Clear(); }
    }

    [global::System.Serializable]
    public class LinkedHashMap : HashMap
    {
        public LinkedHashMap() { }
        public LinkedHashMap(int capacity) { }
    }

    public class IdentityHashMap : HashMap
    {
        public IdentityHashMap() : base(KeyComparer.ByIdentity) { }
        public IdentityHashMap(int capacity) : base(KeyComparer.ByIdentity) { }
    }

    public class TreeMap : AbstractMap
    {
        private readonly List<MapEntry> entries = new List<MapEntry>();
        private readonly Comparator comparator;
        public TreeMap() { }
        public TreeMap(Comparator comparator) { this.comparator = comparator; }
        internal override IEnumerable<MapEntry> Entries() => entries;
        private int Search(object key)
        {
            int lo = 0, hi = entries.Count - 1;
            while (lo <= hi)
            {
                int mid = (lo + hi) >> 1;
                int c = Arrays.Compare(comparator, entries[mid].getKey(), key);
                if (c < 0) lo = mid + 1; else if (c > 0) hi = mid - 1; else return mid;
            }
            return ~lo;
        }
        internal override MapEntry Find(object key) { int i = Search(key); return i >= 0 ? entries[i] : null; }
        public override int size() => entries.Count;
        public override object put(object key, object value)
        {
            int i = Search(key);
            if (i >= 0) return entries[i].setValue(value);
            entries.Insert(~i, new MapEntry(key, value));
            return null;
        }
        public override object remove(object key)
        {
            int i = Search(key);
            if (i < 0) return null;
            object old = entries[i].getValue();
            entries.RemoveAt(i);
            return old;
        }
    }

    [global::System.Serializable]
    public class HashSet : AbstractCollection, Set
    {
        private readonly AbstractMap map;
        public HashSet() : this(new HashMap()) { }
        public HashSet(int capacity) : this(new HashMap()) { }
        public HashSet(Collection c) : this(new HashMap()) { addAll(c); }
        internal HashSet(AbstractMap map) { this.map = map; }
        public override int size() => map.size();
        public override bool contains(object o) => map.containsKey(o);
        public override bool add(object o)
        {
            if (map.containsKey(o)) return false;
            map.put(o, o);
            return true;
        }
        public override bool remove(object o)
        {
            if (!map.containsKey(o)) return false;
            map.remove(o);
            return true;
        }
        public override void clear() => map.clear();
        public override Iterator iterator() => map.keySet().iterator();
        public override bool equals(object obj) => obj is Set s && s.size() == size() && containsAll(s);
        public override int hashCode() => toArray().Sum(o => o == null ? 0L : java.lang.Object.instancehelper_hashCode(o)) is long h ? (int)h : 0;
    }

    [global::System.Serializable]
    public class LinkedHashSet : HashSet
    {
        public LinkedHashSet() { }
        public LinkedHashSet(int capacity) { }
        public LinkedHashSet(Collection c) : base(c) { }
    }

    public class TreeSet : HashSet, SortedSet
    {
        public TreeSet() : base(new TreeMap()) { }
        public TreeSet(Comparator comparator) : base(new TreeMap(comparator)) { }
        public TreeSet(Collection c) : base(new TreeMap()) { addAll(c); }
        public object first() { if (isEmpty()) throw new NoSuchElementException(); return iterator().next(); }
        public object last() { if (isEmpty()) throw new NoSuchElementException(); object[] a = toArray(); return a[a.Length - 1]; }
    }

    public static class Collections
    {
        public static List unmodifiableList(List list) => new UnmodifiableList(list);
        public static Set unmodifiableSet(Set set) => new UnmodifiableSet(set);
        public static Map unmodifiableMap(Map map) => new UnmodifiableMap(map);
        public static Set emptySet() => unmodifiableSet(new HashSet());
        public static List emptyList() => unmodifiableList(new ArrayList());
        public static List nCopies(int n, object o)
        {
            var l = new ArrayList(n);
            for (int i = 0; i < n; i++) l.add(o);
            return unmodifiableList(l);
        }
        public static void sort(List list) => sort(list, null);
        public static void sort(List list, Comparator c)
        {
            object[] a = list.toArray();
            object[] sorted = a.Select((o, i) => (o, i)).OrderBy(p => p, Comparer<(object o, int i)>.Create((x, y) =>
            {
                int r = Arrays.Compare(c, x.o, y.o);
                return r != 0 ? r : x.i.CompareTo(y.i);
            })).Select(p => p.o).ToArray();
            for (int i = 0; i < sorted.Length; i++) list.set(i, sorted[i]);
        }
        public static Enumeration enumeration(Collection c) => new IteratorEnumeration(c.iterator());

        private sealed class IteratorEnumeration : java.lang.Object, Enumeration
        {
            private readonly Iterator it;
            internal IteratorEnumeration(Iterator it) { this.it = it; }
            public bool hasMoreElements() => it.hasNext();
            public object nextElement() => it.next();
        }

        private class UnmodifiableCollection : AbstractCollection
        {
            protected readonly Collection inner;
            internal UnmodifiableCollection(Collection inner) { this.inner = inner; }
            public override int size() => inner.size();
            public override bool contains(object o) => inner.contains(o);
            public override Iterator iterator() => new SnapshotIterator(inner.toArray(), null);
            public override bool add(object o) => throw new UnsupportedOperationException();
            public override bool remove(object o) => throw new UnsupportedOperationException();
            public override void clear() => throw new UnsupportedOperationException();
            public override object[] toArray() => inner.toArray();
            public override bool equals(object obj) => ReferenceEquals(obj, this) || inner.Equals(obj);
            public override int hashCode() => inner.GetHashCode();
            public override string toString() => inner.ToString();
        }

        private sealed class UnmodifiableSet : UnmodifiableCollection, Set
        {
            internal UnmodifiableSet(Set inner) : base(inner) { }
        }

        private sealed class UnmodifiableList : UnmodifiableCollection, List, RandomAccess
        {
            private readonly List list;
            internal UnmodifiableList(List inner) : base(inner) { list = inner; }
            public object get(int index) => list.get(index);
            public object set(int index, object element) => throw new UnsupportedOperationException();
            public void add(int index, object element) => throw new UnsupportedOperationException();
            public object remove(int index) => throw new UnsupportedOperationException();
            public int indexOf(object o) => list.indexOf(o);
            public List subList(int fromIndex, int toIndex) => new UnmodifiableList(list.subList(fromIndex, toIndex));
        }

        private sealed class UnmodifiableMap : java.lang.Object, Map
        {
            private readonly Map map;
            internal UnmodifiableMap(Map map) { this.map = map; }
            public int size() => map.size();
            public bool isEmpty() => map.isEmpty();
            public object get(object key) => map.get(key);
            public object put(object key, object value) => throw new UnsupportedOperationException();
            public object remove(object key) => throw new UnsupportedOperationException();
            public bool containsKey(object key) => map.containsKey(key);
            public bool containsValue(object value) => map.containsValue(value);
            public void putAll(Map m) => throw new UnsupportedOperationException();
            public void clear() => throw new UnsupportedOperationException();
            public Set keySet() => new UnmodifiableSet(map.keySet());
            public Collection values() => new UnmodifiableCollection(map.values());
            /// <summary>
            /// These entries come from the wrapped map, so setValue writes through. Java's
            /// unmodifiable entry set throws UnsupportedOperationException on setValue.
            /// </summary>
            public Set entrySet() => new UnmodifiableSet(map.entrySet());
            public override bool equals(object obj) => ReferenceEquals(obj, this) || map.Equals(obj);
            public override int hashCode() => map.GetHashCode();
            public override string toString() => map.ToString();
        }
    }

    public static class Arrays
    {
        internal static int Compare(Comparator c, object a, object b)
        {
            if (c != null) return c.compare(a, b);
            if (a is java.lang.Comparable ca) return ca.compareTo(b);
            return ((global::System.IComparable)a).CompareTo(b);
        }

        public static List asList(params object[] a) => new ArrayAsList(a);

        public static string toString<T>(T[] a) => a == null ? "null" : "[" + string.Join(", ", a.Select(o => String.valueOf(o))) + "]";

        public static T[] copyOf<T>(T[] a, int newLength)
        {
            // A negative length throws .NET's OverflowException here, where Java throws
            // NegativeArraySizeException.
            var r = new T[newLength];
            global::System.Array.Copy(a, r, global::System.Math.Min(a.Length, newLength));
            return r;
        }

        public static T[] copyOfRange<T>(T[] a, int from, int to)
        {
            if (from > to) throw new IllegalArgumentException(from + " > " + to);
            if (from < 0 || from > a.Length) throw new ArrayIndexOutOfBoundsException(from);
            var r = new T[to - from];
            global::System.Array.Copy(a, from, r, 0, global::System.Math.Min(a.Length - from, to - from));
            return r;
        }

        public static void fill<T>(T[] a, T value) => global::System.Array.Fill(a, value);

        public static void fill<T>(T[] a, int from, int to, T value) => global::System.Array.Fill(a, value, from, to - from);

        /// <summary>
        /// double.CompareTo treats -0.0 and 0.0 as equal and puts NaN first. Java sorts -0.0 before
        /// 0.0 and NaN last.
        /// </summary>
        public static void sort(double[] a) => global::System.Array.Sort(a, (x, y) => x.CompareTo(y));

        public static void sort(int[] a) => global::System.Array.Sort(a);

        public static bool equals<T>(T[] a, T[] b) => a == b || (a != null && b != null && a.SequenceEqual(b));

        private sealed class ArrayAsList : AbstractList, RandomAccess
        {
            private readonly object[] array;
            internal ArrayAsList(object[] array) { this.array = array ?? throw new NullPointerException(); }
            public override int size() => array.Length;
            /// <summary>
            /// An index out of range throws .NET's IndexOutOfRangeException here, unlike Java,
            /// which throws ArrayIndexOutOfBoundsException.
            /// </summary>
            public override object get(int index) => array[index];
            public override object set(int index, object element) { object old = array[index]; array[index] = element; return old; }
            public override object[] toArray() => (object[])array.Clone();
        }
    }

    [global::System.Serializable]
    public class NoSuchElementException : RuntimeException
    {
        public NoSuchElementException() { }
        public NoSuchElementException(string message) : base(message) { }
    }

    [global::System.Serializable]
    public class EmptyStackException : RuntimeException
    {
    }
}
