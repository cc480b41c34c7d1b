// Stand-in for the java.util collection interfaces (Iterator, Collection, List, Set, Map with
// Map.Entry, Queue, Deque, Enumeration, Comparator, RandomAccess). Collections are Iterable, so C#
// foreach runs over them.
namespace java.util
{
    public interface Iterator
    {
        bool hasNext();
        object next();
        void remove();
    }

    /// <summary>
    /// ListIterator declares nothing beyond Iterator here; Java's adds hasPrevious, previous,
    /// nextIndex, previousIndex, set and add.
    /// </summary>
    public interface ListIterator : Iterator
    {
    }

    public interface Enumeration
    {
        bool hasMoreElements();
        object nextElement();
    }

    public interface Comparator
    {
        int compare(object o1, object o2);
        bool equals(object obj);
    }

    public interface RandomAccess
    {
    }

    public interface Collection : java.lang.Iterable
    {
        int size();
        bool isEmpty();
        bool contains(object o);
        bool add(object o);
        bool remove(object o);
        bool addAll(Collection c);
        bool containsAll(Collection c);
        bool removeAll(Collection c);
        void clear();
        object[] toArray();
        object[] toArray(object[] a);
    }

    public interface List : Collection
    {
        object get(int index);
        object set(int index, object element);
        void add(int index, object element);
        object remove(int index);
        int indexOf(object o);
        List subList(int fromIndex, int toIndex);
    }

    public interface Set : Collection
    {
    }

    public interface SortedSet : Set
    {
        object first();
        object last();
    }

    public interface Queue : Collection
    {
        bool offer(object o);
        object poll();
        object peek();
    }

    public interface Deque : Queue
    {
        void push(object o);
        object pop();
        void addFirst(object o);
        void addLast(object o);
        object pollFirst();
        object pollLast();
        object peekFirst();
        object peekLast();
        Iterator descendingIterator();
    }

    public interface Map
    {
        int size();
        bool isEmpty();
        object get(object key);
        object put(object key, object value);
        object remove(object key);
        bool containsKey(object key);
        bool containsValue(object value);
        void putAll(Map m);
        void clear();
        Set keySet();
        Collection values();
        Set entrySet();

        public interface Entry
        {
            object getKey();
            object getValue();
            object setValue(object value);
        }
    }
}
