namespace com.dortalix.jalrelor.misc.datastructure
{
    using java.util;

    /// <summary>
    /// A set that compares its elements by reference, not by <tt>equals</tt>, so two equal but distinct
    /// objects are both kept. Elements are listed in the order they were added.
    /// </summary>
    public class IdentityHashSet : AbstractCollection, Set
    {
        private readonly IdentityHashMap map = new IdentityHashMap();

        public IdentityHashSet()
        {
        }

        public override int size()
        {
            return map.size();
        }

        public override bool contains(object o)
        {
            return map.containsKey(o);
        }

        public override bool add(object o)
        {
            if (map.containsKey(o))
            {
                return false;
            }
            map.put(o, o);
            return true;
        }

        public override bool remove(object o)
        {
            if (!map.containsKey(o))
            {
                return false;
            }
            map.remove(o);
            return true;
        }

        public override void clear()
        {
            map.clear();
        }

        public override Iterator iterator()
        {
            return map.keySet().iterator();
        }
    }
}
